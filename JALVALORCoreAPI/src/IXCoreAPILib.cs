/*
 * Declares .NET views of COM interfaces from a native PDF library. It covers a document object
 * that hands out pages, bookmarks, forms, fonts, images, shadings, patterns and file specs, plus
 * form fields, file specs, gradient stops and a text-drawing callback interface. No member has a
 * managed body: each call on a reference the native side returned goes to the COM object, and the
 * MarshalAs attributes set how each argument crosses over. Objects are usually made by the
 * document and handed back to it; for example, a CreateShadeStops result is filled through
 * AddStopRGB and then passed to CreateLinearShade or CreateRadialShade.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JALVALORCoreAPI
{

    /// <summary>
    /// Without an InterfaceType attribute this interface is dual, so its DispId values also serve
    /// late-bound callers. TypeIdentifier lets it be matched by GUID with other declarations of the
    /// same interface. Member order fixes the vtable slots, so reordering or inserting members
    /// sends calls to the wrong native method.
    /// </summary>
    [TypeIdentifier]
    [ComImport]
    [Guid("43FB9200-D743-4E4F-8CDC-4D51F7502230")]
    public interface IPXC_Document
    {
        /// <summary>
        /// The getter is read-only from managed code, and the returned interface reference comes
        /// from the native document.
        /// </summary>
        [DispId(1610743809)]
        IPXS_Document CosDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743810)]
        IPXC_Pages Pages
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743811)]
        IPXC_Bookmark BookmarkRoot
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743811)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The list comes from the document, so it can later be assigned to a form field through
        /// its Actions indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_ActionsList CreateActionsList();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_FileSpec GetFileSpecFromVariant([In] [MarshalAs(UnmanagedType.Interface)] IPXS_PDFVariant pVar);

        /// <summary>
        /// The tree name is sent as a null-terminated UTF-16 pointer (LPWStr), not a BSTR. Each
        /// string parameter here must keep the kind the native signature expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743826)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_NameTree GetNameTree([In] [MarshalAs(UnmanagedType.LPWStr)] string sTreeName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743835)]
        PXC_PermStatus AuthorizeWithPassword([In] [MarshalAs(UnmanagedType.LPWStr)] string sPwd);

        /// <summary>
        /// Both passwords go out as BSTRs, unlike the LPWStr strings elsewhere in this interface.
        /// nPermission is passed as a raw unsigned value with no checking on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743837)]
        void SetStdEncryption([In] PXC_StdEncryptionMehtod nMethod, [In] bool bEncryptMetadata, [In] uint nPermission, [MarshalAs(UnmanagedType.BStr)] [In] string sUserPassword, [MarshalAs(UnmanagedType.BStr)] [In] string sOwnerPassword);

        [DispId(1610743839)]
        IPXC_AcroForm AcroForm
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743839)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The pages to watermark are chosen by the IBitSet. The progress monitor is optional, so
        /// C# callers may leave it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743840)]
        void PlaceWatermark([In] [MarshalAs(UnmanagedType.Interface)] IBitSet pPageIndexes, [In] [MarshalAs(UnmanagedType.Interface)] IPXC_WatermarkParams pParams, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] IProgressMon pProgress);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743843)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_ContentCreator CreateContentCreator();

        /// <summary>
        /// nPage and nFlags are marked Optional with no default value, so C# callers can omit them
        /// and the type's default is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743846)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Image AddImageFromFile([In] [MarshalAs(UnmanagedType.LPWStr)] string sFileName, [In] [Optional] uint nPage, [In] [Optional] uint nFlags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743848)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Image AddImageFromIXCPage([In] [MarshalAs(UnmanagedType.Interface)] IIXC_Page pPage, [In] [Optional] uint nFlags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743852)]
        PXC_Destination GetNamedDestination([In] [MarshalAs(UnmanagedType.BStr)] string sDestName);

        /// <summary>
        /// The destination struct is passed by reference, but [In] means changes made by the callee
        /// are not copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743853)]
        void SetNamedDestination([MarshalAs(UnmanagedType.BStr)] [In] string sDestName, [In] ref PXC_Destination stDest);

        /// <summary>
        /// Builds a destination struct by value from a PDF variant, the same struct type that
        /// SetNamedDestination takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743854)]
        PXC_Destination FillDestination([In] [MarshalAs(UnmanagedType.Interface)] IPXS_PDFVariant pVar);

        /// <summary>
        /// nFlags is optional. The document reference should not be used for further calls after
        /// this returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743855)]
        void Close([In] [Optional] uint nFlags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743856)]
        void WriteToFile([In] [MarshalAs(UnmanagedType.LPWStr)] string sDestFileName, [Optional] [In] [MarshalAs(UnmanagedType.Interface)] IProgressMon pProgress, [Optional] [In] uint nFlags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743860)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Font CreateNewFont([In] [MarshalAs(UnmanagedType.LPWStr)] string pFaceName, [Optional] [In] uint nFlags, [Optional] [In] uint nWeight);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743865)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_XForm GetXFormByHandle([In] uint nHandle);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743881)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_GradientStops CreateShadeStops();

        /// <summary>
        /// CreateShadeStops supplies the stops argument, and the two points are passed by reference
        /// with [In]. Reset on the stops object lets the same instance be refilled before it is
        /// used for another shade.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743882)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Shading CreateLinearShade([In] ref PXC_Point stPnt1, [In] ref PXC_Point stPnt2, [MarshalAs(UnmanagedType.Interface)] [In] IPXC_GradientStops pStops, [In] uint nExtend);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743883)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Shading CreateRadialShade([In] ref PXC_Point pPnt1, [In] ref PXC_Point pPnt2, [In] double nRadius1, [In] double nRadius2, [In] [MarshalAs(UnmanagedType.Interface)] IPXC_GradientStops pStops, [In] uint nExtend);

        /// <summary>
        /// The bounding box is an [In] ref struct, so the caller's rectangle is read but never
        /// written.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743885)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Pattern CreateTilePattern([In] ref PXC_Rect stBBox);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743886)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Pattern GetStdTilePattern([In] PXC_StdPatternType nType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743890)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_XForm CreateNewXForm([In] ref PXC_Rect stBBox);

        /// <summary>
        /// Same shape as PlaceWatermark and PlaceBackgrounds: a page bit set, a parameters object
        /// and an optional progress monitor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743894)]
        void PlaceHeadersAndFooters([In] [MarshalAs(UnmanagedType.Interface)] IBitSet pPageIndexes, [MarshalAs(UnmanagedType.Interface)] [In] IPXC_HeaderAndFooterParams pParams, [Optional] [In] [MarshalAs(UnmanagedType.Interface)] IProgressMon pProgress);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743895)]
        void PlaceBackgrounds([In] [MarshalAs(UnmanagedType.Interface)] IBitSet pPageIndexes, [In] [MarshalAs(UnmanagedType.Interface)] IPXC_BackgroundParams pParams, [Optional] [In] [MarshalAs(UnmanagedType.Interface)] IProgressMon pProgress);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743897)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_FileSpec CreateEmbeddFile([MarshalAs(UnmanagedType.LPWStr)] [In] string sName);

        /// <summary>
        /// pAL has no [In] attribute, unlike most interface parameters here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743927)]
        void FlattenAnnotations([In] uint nPage, [MarshalAs(UnmanagedType.Interface)] IPXC_AnnotsList pAL);
    }

    /// <summary>
    /// Unlike IPXC_Document, this is IUnknown-only, so calls go strictly through the vtable and
    /// cannot be late-bound.
    /// </summary>
    [ComImport]
    [Guid("C7BA1A76-2004-43E9-A657-5A53CF69545F")]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [DefaultMember("Item")]
    public interface IPXC_GoToETargetPath
    {
        /// <summary>
        /// An omitted nIndex becomes uint.MaxValue. Any other value is passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_GoToETargetItem InsertNew([In] uint nIndex = uint.MaxValue);
    }

    /// <summary>
    /// The roles are reversed here: an implementation of this interface is called from the native
    /// side. The out parameters are what that implementation hands back, and each method gets the
    /// IPXC_ContentCreator currently being used.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    [Guid("AB433753-B63C-4A72-8FDF-3E80F691EE58")]
    [TypeIdentifier]
    public interface IPXC_DrawTextCallbacks
    {
        /// <summary>
        /// pFlags is in/out, so the implementation receives a value and may change it. pRect and
        /// pClip are outputs only and must be assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnGetNewRect([MarshalAs(UnmanagedType.Interface)] [In] IPXC_ContentCreator pCC, out PXC_Rect pRect, [In] [Out] ref uint pFlags, out PXC_Rect pClip);

        /// <summary>
        /// The text goes back as an LPWStr with its length reported separately in pTextLen, so the
        /// two values must agree.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnGetNewText([MarshalAs(UnmanagedType.Interface)] [In] IPXC_ContentCreator pCC, [MarshalAs(UnmanagedType.LPWStr)] out string ppText, out int pTextLen, out uint pFlags);

        /// <summary>
        /// Every argument is input only. pText arrives with an explicit length, and pLines is an
        /// IPXC_Rects object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnEndPara([MarshalAs(UnmanagedType.Interface)] [In] IPXC_ContentCreator pCC, [In] int nIndex, [MarshalAs(UnmanagedType.LPWStr)] [In] string pID, [MarshalAs(UnmanagedType.LPWStr)] [In] string pText, [In] int nTextLen, [In] [MarshalAs(UnmanagedType.Interface)] IPXC_Rects pLines);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnFinal([In] [MarshalAs(UnmanagedType.Interface)] IPXC_ContentCreator pCC);
    }

    /// <summary>
    /// A stops object collects colour positions for the shading factory methods on IPXC_Document.
    /// </summary>
    [ComImport]
    [Guid("915B7117-0BCE-4F2F-9FDC-61728B50C274")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeIdentifier]
    public interface IPXC_GradientStops
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        /// <summary>
        /// nColor is a packed unsigned RGB value and nPos is a double. Neither is range-checked in
        /// managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddStopRGB(double nPos, uint nColor);
    }

    [TypeIdentifier]
    [Guid("53AF9D51-7229-4872-B43F-BFCDE02FC6F4")]
    [ComImport]
    public interface IPXC_FormField
    {
        /// <summary>
        /// The name is returned as a BSTR, which the marshaler turns into a managed string.
        /// </summary>
        [DispId(1610743811)]
        string FullName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743811)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// IndexerName exposes this indexer under the name Actions. In C# it is written as
        /// field[trigger] for both reading and assigning an actions list.
        /// </summary>
        [IndexerName("Actions")]
        [DispId(1610743819)]
        IPXC_ActionsList this[[In] PXC_TriggerType nTrigger]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743819)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // The setter passes the actions list to the native field as an input interface
            // pointer.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743819)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            set;
        }

        [DispId(1610743821)]
        IPXS_PDFVariant PDFObject
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743821)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        void SetFlags([In] uint nSetFlags, [In] uint nMask);

        /// <summary>
        /// SpecialName marks this as the getter form of an indexed Widget property taking an
        /// unsigned index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743825)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Annotation get_Widget([In] uint nIndex);

        /// <summary>
        /// The result is a signed int, while get_Widget takes an unsigned index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743830)]
        int GetWidgetIndex([MarshalAs(UnmanagedType.Interface)] [In] IPXC_Annotation pWidget);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743835)]
        void SetValueText([MarshalAs(UnmanagedType.BStr)] [In] string pValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743836)]
        void CheckWidget([In] uint nIndex, [In] bool bCheck);

        /// <summary>
        /// bExclusive is optional, so callers that omit it pass false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743841)]
        void SelectItem([In] uint nItem, [In] bool bSelect, [Optional] [In] bool bExclusive);

        /// <summary>
        /// nInsertBefore has a real default of -1, and that value is passed whenever a caller omits
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743846)]
        void InsertOptRecord(
          [MarshalAs(UnmanagedType.BStr)] [In] string pValue,
          [MarshalAs(UnmanagedType.BStr)] [In] string pLabel,
          [In] int nInsertBefore = -1);
    }

    /// <summary>
    /// This is IUnknown-only, so its DispId attributes play no part in how calls are dispatched.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("98C7A106-5885-4BAE-A276-BA896044230A")]
    public interface IPXC_FileSpec
    {
        [DispId(1610678273)]
        IPXS_PDFVariant PDFObject
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The only read-write member of the file spec: both accessors marshal the string as a
        /// BSTR, and the setter is input only.
        /// </summary>
        [DispId(1610678282)]
        string Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        [DispId(1610678284)]
        string FileName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Returns the embedded stream object for this file spec. The property is read-only here.
        /// </summary>
        [DispId(1610678287)]
        IPXC_EmbeddedFileStream EmbeddedFile
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

    }
}
