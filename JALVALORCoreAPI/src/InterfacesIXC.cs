/*
 * Declares COM interop views of native objects so managed code can call them through runtime
 * callable wrappers. IAFS_Inst hands out an IAFS_FileSys, whose StringToName produces IAFS_Name
 * handles that OpenFile and IPXC_AcroForm.Export consume. IIXC_Inst creates images and pages, and
 * IAUX_Inst creates bit sets, colors and a matrix helper. Form, action and annotation interfaces
 * expose document objects. Every interface is ComImport with TypeIdentifier, so the runtime treats
 * it as equivalent to any other type with the same GUID. No member sets PreserveSig, so a failing
 * HRESULT is thrown as an exception and each declared return value is taken from the native
 * out-value.
 */
namespace JALVALORCoreAPI
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    #region IAFS_FileSys
    /// <summary>
    /// With no InterfaceType attribute this interface is dual, so its DispIds serve late-bound
    /// callers. Members bind to native vtable slots in declaration order, so reordering or
    /// inserting members here, or in any interface below, would call a different native function.
    /// </summary>
    [Guid("A37710E1-C726-44AC-B748-97C45FFAC4A7"), ComImport, TypeIdentifier]
    public interface IAFS_FileSys
    {
        /// <summary>
        /// Omitting nFlags and pParent passes 0 and a null interface pointer. The C# compiler fills
        /// these defaults in at each call site, so changing a default here only affects callers
        /// that are recompiled. The LPWStr string goes out as a null-terminated UTF-16 pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6002000C)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IAFS_Name StringToName([In, MarshalAs(UnmanagedType.LPWStr)] string sString, [In] int nFlags = 0, [In, MarshalAs(UnmanagedType.Interface)] IAFS_Name pParent=null);

        /// <summary>
        /// Takes an IAFS_Name produced by StringToName. pErrDetails and pCancelFlag default to
        /// null, but nOpenFlags has no default and must always be given.
        /// </summary>
        [DispId(1610743825)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IAFS_File OpenFile([In][MarshalAs(UnmanagedType.Interface)] IAFS_Name pName, int nOpenFlags, [In, MarshalAs(UnmanagedType.Interface)] IString pErrDetails=null, [In, MarshalAs(UnmanagedType.Interface)] IFlag pCancelFlag=null);
    }
    #endregion

    #region IAFS_Inst
    [Guid("C1973CF2-A5D8-448D-BC0D-9FA4E43F329A"), TypeIdentifier, ComImport]
    public interface IAFS_Inst
    {
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper. The usual path
        /// to a file is DefaultFileSys, then StringToName, then OpenFile.
        /// </summary>
        [DispId(0x60020000)]
        IAFS_FileSys DefaultFileSys
        {
            [DispId(0x60020000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    #endregion

    #region IAUX_Inst
    [Guid("8BBF60F1-4F14-4B8A-AE83-B653777A1CFB"), ComImport, TypeIdentifier]
    public interface IAUX_Inst
    {
        /// <summary>
        /// nBitsCount is unsigned, so an int of -1 cast to it arrives as 4294967295.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBitSet CreateBitSet([In] uint nBitsCount);

        [DispId(0x60020007)][return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall)]
        IColor CreateColor([In] ColorType nColorType);

        /// <summary>
        /// Each read goes to the native getter and returns a wrapper for the helper whose matrix
        /// and rectangle methods are declared in IMathHelper.
        /// </summary>
        [DispId(0x60020025)]
        IMathHelper MathHelper
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020025)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    #endregion

    #region IBitSet
    [Guid("8D9D0789-13B9-4FC5-92F3-B495D0D59B9B"), ComImport, DefaultMember("Item"), TypeIdentifier]
    public interface IBitSet
    {
        /// <summary>
        /// Set(5) sends 5, 1 and true, while Set(5, 3, false) sends exactly what is written. The
        /// bool is marshalled with the COM-interop default, VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Set([In] uint nStartIndex, [In] uint nCount = 1, [In] bool bOn = true);
    }
    #endregion

    #region IColor
    [Guid("57D183BC-4616-490C-A36E-358264CD7B3B"), TypeIdentifier, ComImport]
    public interface IColor
    {
        /* Color Utils */
        [System.Runtime.InteropServices.DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetRGB([In] float nR, [In] float nG, [In] float nB);

        /// <summary>
        /// Takes one float, where SetRGB above takes three separate channel values.
        /// </summary>
        [DispId(0x6002000C)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetGray([In] float nVal);
    }
    #endregion

    #region IIXC_Image
    /// <summary>
    /// Declared IUnknown-only, so calls go purely through the vtable and declaration order alone
    /// picks the native slot; the DispId on PagesCount plays no part in binding.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("258CCE91-3251-448A-8422-1605C76D6AB1"), TypeIdentifier]
    public interface IIXC_Image
    {
        /// <summary>
        /// The count is a uint, so PagesCount - 1 on an image with no pages wraps to 4294967295;
        /// guard any loop that counts down from it.
        /// </summary>
        [DispId(0x60010000)]
        uint PagesCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /* Methods */
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In, MarshalAs(UnmanagedType.LPWStr)] string sImagePath, [In] uint nFlags = 0);

        /// <summary>
        /// The nAction enum value is passed straight through to the native Save call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save([In, MarshalAs(UnmanagedType.LPWStr)] string sImagePath, [In] IXC_CreationDisposition nAction);

        /// <summary>
        /// Omitting pProgress passes a null progress monitor. The returned page is wrapped like
        /// every other interface return here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        IIXC_Page GetPage([In] uint nIndex, [In, MarshalAs(UnmanagedType.Interface)] IProgressMon pProgress=null);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemovePageByIndex([In] uint nIndex);

        /// <summary>
        /// Unlike the uint page indexes elsewhere, nBefore is signed, and omitting it passes -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InsertPage([In, MarshalAs(UnmanagedType.Interface)] IIXC_Page pPage, [In] int nBefore = -1);
    }
    #endregion

    #region IIXC_Inst
    [Guid("A94A08B5-014C-4193-B090-07FCC9755486"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, TypeIdentifier]
    public interface IIXC_Inst
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IIXC_Image CreateEmptyImage();

        /// <summary>
        /// Width, height and nDefColor are all unsigned and are passed through unchanged along with
        /// the nFormat value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IIXC_Page Page_CreateEmpty([In] uint nWidth, [In] uint nHeight, [In] IXC_PageFormat nFormat, [In] uint nDefColor);
    }

    #endregion

    #region IIXC_Page
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier, ComImport, Guid("DFBCD6C7-AEAE-42D5-887E-ED08F51EEC3A")]
    public interface IIXC_Page
    {
        [DispId(0x60010000)]
        uint Width
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60010001)]
        uint Height
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// IndexerName makes the accessors get_FmtInt and set_FmtInt, matching the native property
        /// name. C# callers still write page[id] to read and page[id] = value to write, with
        /// nParamID as the key.
        /// </summary>
        [DispId(0x60010042)]
        [IndexerName("FmtInt")]
        uint this[[In] uint nParamID]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /* Methods */
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReduceColorsFixedPalette([In] Array pFixedPalette, [In] IXC_DitherMethod nDitherMethod);
    }
    #endregion

    #region IMathHelper
    /// <summary>
    /// IUnknown-only, so the order of these nine methods fixes which native slot each call reaches.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeIdentifier, ComImport, Guid("25EECADF-031B-4C5E-AF0A-F28A54FE7710")]
    public interface IMathHelper
    {
        /// <summary>
        /// [In, Out] ref means the native result is copied back into the caller's own matrix
        /// variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Matrix_Reset([In, Out] ref PXC_Matrix pMatrix);

        /// <summary>
        /// The product comes back by value as the return, and pA and pB are passed in the order
        /// given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        PXC_Matrix Matrix_Multiply([In] ref PXC_Matrix pA, [In] ref PXC_Matrix pB);

        [MethodImpl(MethodImplOptions.InternalCall)]
        PXC_Matrix Matrix_RectToRect([In] ref PXC_Rect rcFrom, [In] ref PXC_Rect rcTo);

        /// <summary>
        /// Rotate, Scale, Skew and Translate all return the new matrix, so chaining transforms
        /// means passing each returned matrix into the next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        PXC_Matrix Matrix_Rotate([In] ref PXC_Matrix pMatrix, [In] double nAngle);

        [MethodImpl(MethodImplOptions.InternalCall)]
        PXC_Matrix Matrix_Scale([In] ref PXC_Matrix pMatrix, [In] double nScaleX, [In] double nScaleY);

        [MethodImpl(MethodImplOptions.InternalCall)]
        PXC_Matrix Matrix_Skew([In] ref PXC_Matrix pMatrix, [In] double nAngleV, [In] double nAngleH);

        [MethodImpl(MethodImplOptions.InternalCall)]
        PXC_Matrix Matrix_Translate([In] ref PXC_Matrix pMatrix, [In] double nDX, [In] double nDY);

        /// <summary>
        /// The transformed rectangle is written back into pRect through [In, Out] ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Rect_Transform([In] ref PXC_Matrix pMatrix, [In, Out] ref PXC_Rect pRect);

        /// <summary>
        /// Same pattern as Rect_Transform, but for PXC_RectF values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Rect_TransformDF([In] ref PXC_Matrix pMatrix, [In, Out] ref PXC_RectF pRect);
    }
    #endregion

    #region IPXC_AcroForm
    /// <summary>
    /// Dual by default, like IAFS_FileSys, so both its vtable order and its DispIds matter.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("D3C95643-2E91-49BA-85CE-05BE572493A8")]
    public interface IPXC_AcroForm
    {
        /// <summary>
        /// Unsigned: a loop written as i &lt;= FieldsCount - 1 over an empty form wraps to
        /// 4294967295, whereas i &lt; FieldsCount simply never runs.
        /// </summary>
        [DispId(0x60020001)]
        uint FieldsCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020001)]
            get;
        }

        /// <summary>
        /// IndexerName exposes this indexer as the property "Field", and C# reads it as form[i]
        /// with an unsigned index.
        /// </summary>
        [DispId(0x60020002)]
        [IndexerName("Field")]
        IPXC_FormField this[[In] uint nIndex]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x60020002)]
            get;
        }

        /* Methods */
        [DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IPXC_FormField GetFieldByName([In, MarshalAs(UnmanagedType.LPWStr)] string sName);

        /// <summary>
        /// The rectangle is passed by reference, so the caller must supply a variable rather than a
        /// value.
        /// </summary>
        [DispId(0x60020007)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IPXC_FormField CreateField([In, MarshalAs(UnmanagedType.LPWStr)] string sName, [In] PXC_FormFieldType nType, [In] uint nPageIdx, [In] ref PXC_Rect pRect);

        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FlattenField([In, MarshalAs(UnmanagedType.LPWStr)] string sName);

        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FlattenAllFields();

        /// <summary>
        /// pDest is an IAFS_Name such as one produced by StringToName, and the format string goes
        /// out as LPWStr.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000A)]
        void Export([In, MarshalAs(UnmanagedType.Interface)] IAFS_Name pDest, [In, MarshalAs(UnmanagedType.LPWStr)] string sFormat, [In, MarshalAs(UnmanagedType.Interface)] IPXS_PDFVariant pFieldsList, [In] bool bInclude, [In] uint nFlags);

        [DispId(0x6002000C)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteField([In, MarshalAs(UnmanagedType.LPWStr)] string sName);
    }
    #endregion

    #region IPXC_Action
    /// <summary>
    /// The action kind is read as a raw uint rather than an enum.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("DB94866E-0A37-4760-8C0F-F9DC7C1B73BE"), TypeIdentifier, ComImport]
    public interface IPXC_Action
    {
        [DispId(0x60010000)]
        uint Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    #endregion

    #region IPXC_ActionHandler
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("CCBDAECD-34AB-4711-B1D3-0613185632AE"), ComImport, TypeIdentifier]
    public interface IPXC_ActionHandler
    {
        /// <summary>
        /// Takes the target document as an interface pointer together with a raw uint action type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IPXC_Action CreateEmptyAction([In] uint nActionType, [In, MarshalAs(UnmanagedType.Interface)] IPXC_Document pDoc);
    }
    #endregion

    #region IPXC_Action_Named
    /// <summary>
    /// Casting an IPXC_Action wrapper to this interface makes the runtime QueryInterface for this
    /// GUID, and the cast throws InvalidCastException if the native action does not support it.
    /// </summary>
    [Guid("8DA56799-B514-475A-A83B-0FBF62C1768B"), ComImport, TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_Action_Named : IPXC_Action
    {
        [DispId(0x60020000)]
        string CmdName
        {
            // The marshaller converts the returned BSTR to a managed string and frees the native
            // copy.
            [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
    #endregion

    #region IPXC_Action_Goto
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("CF519996-E29C-4000-83FA-D8132ECC85E1"), ComImport, TypeIdentifier]
    public interface IPXC_Action_Goto : IPXC_Action
    {
        /// <summary>
        /// Returned by value as a struct, and declared with no DispId.
        /// </summary>
        PXC_Destination Dest
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60020002)]
        string DestName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read through the vtable as a bool, using the COM-interop default VARIANT_BOOL.
        /// </summary>
        [DispId(0x60020004)]
        bool IsNamedDest
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x60020009)]
        IPXC_GoToETargetPath TargetPath
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    #endregion

    #region IPXC_ActionsList
    [ComImport, Guid("461710F9-28B9-4C4A-9592-25C471F040E5"), TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_ActionsList
    {
        [DispId(0x60010000)]
        uint Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member for IDispatch callers. Indexes run against
        /// the uint Count above.
        /// </summary>
        [DispId(0)]
        IPXC_Action this[[In] uint Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /* Methods */
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert([In] uint nPos, [In, MarshalAs(UnmanagedType.Interface)] IPXC_Action pAction);

        /// <summary>
        /// Unlike the LPWStr parameters of IAFS_FileSys, the strings in these Add methods are
        /// passed as BSTRs that the marshaller allocates and frees.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Action AddJavaScript([In, MarshalAs(UnmanagedType.BStr)] string pScript);

        /// <summary>
        /// The destination struct is passed by value, not by reference.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IPXC_Action AddGoto([In] PXC_Destination sDest);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IPXC_Action AddGotoR([In, MarshalAs(UnmanagedType.BStr)] string pFileName, [In] PXC_Destination sDest);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IPXC_Action AddURI([In, MarshalAs(UnmanagedType.BStr)] string pURI);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IPXC_Action AddLaunch([In, MarshalAs(UnmanagedType.BStr)] string pFileName);
    }
    #endregion

    #region IPXC_AnnotData_FileAttachment
    /// <summary>
    /// Members are declared on top of IPXC_AnnotData_Markup, and a cast from that interface reaches
    /// this one through QueryInterface.
    /// </summary>
    [Guid("6F87D7D9-4150-4A17-9F30-ED9B32B53B30"), ComImport, TypeIdentifier]
    public interface IPXC_AnnotData_FileAttachment : IPXC_AnnotData_Markup
    {
        [DispId(0x60020003)]
        string Contents
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Both accessors pass an IPXC_FileSpec interface pointer, so assigning null sends a null
        /// pointer to the native setter.
        /// </summary>
        [DispId(0x60040002)]
        IPXC_FileSpec FileAttachment
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }
    #endregion

    #region IAFS_File
    /// <summary>
    /// Declares no members, so an IAFS_File returned by OpenFile can only be held, passed along, or
    /// cast to another interface.
    /// </summary>
    [Guid("06EE57C2-9EBB-4DC3-BE8C-C490C9DE8989"), ComImport, TypeIdentifier]
    public interface IAFS_File
    {
    }
    #endregion

    #region IAFS_Name
    /// <summary>
    /// A member-less handle created by StringToName and consumed by OpenFile, StringToName's
    /// pParent and IPXC_AcroForm.Export.
    /// </summary>
    [Guid("AF5542FB-7052-475C-9372-FA19D6549E36"), ComImport, TypeIdentifier]
    public interface IAFS_Name
    {
    }
    #endregion

    #region IFlag
    /// <summary>
    /// A member-less handle, passed only as OpenFile's optional pCancelFlag.
    /// </summary>
    [Guid("F9D12B06-3FCA-4F89-9D36-64B96947D7FE"), ComImport, TypeIdentifier]
    public interface IFlag
    {
    }
    #endregion

    #region IProgressMon
    /// <summary>
    /// A member-less handle, passed only as GetPage's optional pProgress.
    /// </summary>
    [Guid("BB435A8A-E504-45F1-9F44-AB0CE4A8B78D"), ComImport, TypeIdentifier]
    public interface IProgressMon
    {
    }
    #endregion

    #region IString
    /// <summary>
    /// A member-less handle, passed only as OpenFile's optional pErrDetails.
    /// </summary>
    [Guid("7973CC2C-681A-4EEC-86EE-49720A12A32A"), ComImport, TypeIdentifier]
    public interface IString
    {
    }
    #endregion

}
