/*
 * Declares managed views of native COM interfaces: an instance object, plus the documents, pages,
 * page text, images, name trees, and rendering and header/footer settings objects reached through
 * it. The runtime builds a wrapper for each native object and forwards every call to it. Callers
 * start at IPXC_Inst, get documents or settings objects from its factory methods, fill those in,
 * and pass them to page methods such as DrawToDevice, DrawToIXCPage or GetText. No state is kept
 * on the managed side; every property read or write is a call into native code.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JALVALORCoreAPI
{
    /// <summary>
    /// ComImport with this Guid binds the declaration to an existing native interface, and
    /// TypeIdentifier lets the runtime treat it as equivalent to other declarations with the same
    /// Guid. InterfaceIsIUnknown means calls go through vtable slots in declaration order, so
    /// reordering or inserting members shifts every later slot.
    /// </summary>
    [Guid("59DB7646-A51B-46F5-A02F-D4F8CDEA38F8")]
    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_HeaderAndFooterParams
    {
        /// <summary>
        /// The font crosses as a COM interface pointer in both directions. The setter is [In] only,
        /// so it hands a reference to the native object and nothing is copied back.
        /// </summary>
        [DispId(1610678274)]
        IPXC_Font Font
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610678278)]
        float FontSize
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// FillColor is passed as an IColor interface pointer, so the native side keeps a reference
        /// to the caller's color object rather than a copy of its values.
        /// </summary>
        [DispId(1610678280)]
        IColor FillColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }


        /// <summary>
        /// Each of the six header and footer texts is marshaled as a BSTR. The marshaler converts
        /// it to and from a managed string on every get or set.
        /// </summary>
        [DispId(1610678284)]
        string LeftHeaderText
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610678286)]
        string CenterHeaderText
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610678288)]
        string RightHeaderText
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610678290)]
        string LeftFooterText
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610678292)]
        string CenterFooterText
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610678294)]
        string RightFooterText
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }


        /// <summary>
        /// The four margins are plain floats with no range check on this side. Any value, including
        /// negative ones, is passed straight to the native setter.
        /// </summary>
        [DispId(1610678296)]
        float TopMargin
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }


        [DispId(1610678298)]
        float BottomMargin
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610678300)]
        float LeftMargin
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610678302)]
        float RightMargin
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Holds the rendering options that the page drawing calls accept through their optional
    /// pRParams argument.
    /// </summary>
    [Guid("6EABDE02-4775-4755-BA8E-318FA758D93F")]
    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_PageRenderParams
    {
        [DispId(1610678272)]
        PXC_TextSmoothMode TextSmoothMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// RenderFlags is a raw uint rather than an enum, so the compiler accepts any bit
        /// combination.
        /// </summary>
        [DispId(1610678274)]
        uint RenderFlags
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// When nAlpha is omitted it is 255; C# bakes that default into each call site, so changing
        /// it here needs callers to be recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetColor([In] PXC_RenderColor nColorID, [In] int nRed, [In] int nGreen, [In] int nBlue, [In] int nAlpha = 255);
    }

    /// <summary>
    /// Gives access to a page's extracted text by character range and by line.
    /// </summary>
    [Guid("BAB37980-B8BF-4897-B934-A5C2FEF95240")]
    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_PageText
    {
        /// <summary>
        /// Selects characters by start index and count; the result comes back as a BSTR converted
        /// to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetChars([In] uint nFirstCharIndex, [In] uint nCharsCount);

        [DispId(1610678293)]
        uint LinesCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// IndexerName publishes the indexer under the name LineInfo, while C# callers still use
        /// this[nLineIndex]. Each read returns a PXC_TextLineInfo value.
        /// </summary>
        [IndexerName("LineInfo")]
        [DispId(1610678294)]
        PXC_TextLineInfo this[
            [In]
            uint nLineIndex]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// pQuads is passed by value, so the callee can only fill in the object the caller
        /// supplies, such as one from IPXC_Inst.CreateQuads; stBBox is returned through an out
        /// parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetTextQuads3(
            [In]
            uint nFirstCharIndex,
            [In]
            uint nCharsCount,
            [Out]
            [MarshalAs(UnmanagedType.Interface)]
            IPXC_QuadsF pQuads,
            out PXC_RectF stBBox
        );
    }
    /// <summary>
    /// With no InterfaceType attribute the runtime treats this interface as dual. Its DispIds
    /// therefore also serve late-bound IDispatch calls, and its vtable order still has to match the
    /// native one.
    /// </summary>
    [Guid("0667CC89-BE3D-4F00-9A1C-86FFC5A0BF94")]
    [TypeIdentifier]
    [ComImport]
    public interface IPXC_Inst
    {
        /// <summary>
        /// sKey is sent as a null-terminated UTF-16 pointer (LPWStr), not a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        void Init(
            [MarshalAs(UnmanagedType.LPWStr)] [In] string sKey);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        void Finalize();
        /// <summary>
        /// Returns a bare IUnknown typed as object. Casting it to a ComImport interface makes the
        /// runtime call QueryInterface, and the cast throws InvalidCastException if the object
        /// lacks that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetExtension(
            [MarshalAs(UnmanagedType.LPWStr)] [In] string sExtID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Document NewDocument();

        /// <summary>
        /// Only the file name and auth callback are required. The progress monitor defaults to null
        /// and both flag words default to zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Document OpenDocumentFromFile(
            [MarshalAs(UnmanagedType.LPWStr)] [In] string lpszFileName,
            [MarshalAs(UnmanagedType.Interface)] [In] IPXC_DocAuthCallback pAuthCallback,
            [MarshalAs(UnmanagedType.Interface)] [In] IProgressMon pProgressMon = null,
            [In] uint nFlags = 0u,
            [In] uint nRestrictPerms = 0u
        );

        /// <summary>
        /// pSrc is marshaled as IUnknown, so any COM object can be passed and the native side
        /// decides what it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Document OpenDocumentFrom(
            [MarshalAs(UnmanagedType.IUnknown)] [In] object pSrc,
            [MarshalAs(UnmanagedType.Interface)] [In] IPXC_DocAuthCallback pAuthCallback,
            [MarshalAs(UnmanagedType.Interface)] [In] IProgressMon pProgressMon = null,
            [In] uint nFlags = 0u,
            [In] uint nRestrictPerms = 0u
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_ActionHandler GetActionHandler(
            [In] uint nActionType);


        /// <summary>
        /// These factory methods hand out settings objects. The render params feed the pRParams
        /// argument of DrawToDevice and DrawToIXCPage, and the header/footer params expose the
        /// settings declared at the top of this file.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743823)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_PageRenderParams CreateRenderParams();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_WatermarkParams CreateWatermarkParams();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743825)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_BackgroundParams CreateBackgroundParams();

        /// <summary>
        /// Returns the IPXC_QuadsF type that IPXC_PageText.GetTextQuads3 fills in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743827)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_QuadsF CreateQuads();

        /// <summary>
        /// A read-only property; its accessor repeats the property's DispId, so both resolve to the
        /// same dispatch member.
        /// </summary>
        [DispId(1610743831)]
        IPXC_StampsManager StampsManager
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743831)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743849)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_HeaderAndFooterParams CreateHeaderAndFooterParams();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743853)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_AnnotsList CreateAnnotsList();
    }

    /// <summary>
    /// Exposes only read-only size and Handle values; nothing here changes an image.
    /// </summary>
    [Guid("323A20EB-90C1-42AE-8E5E-8250D2EE816D")]
    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_Image
    {
        [DispId(1610678273)]
        uint Width
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610678274)]
        uint Height
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610678280)]
        uint Handle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

    }
    /// <summary>
    /// Models a string-keyed collection of IPXS_PDFVariant values with indexed access, lookup, add
    /// and remove.
    /// </summary>
    [Guid("531FD613-CCB6-4B02-887B-8800DAF7E7E4")]
    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_NameTree
    {
        [DispId(1610678272)]
        uint Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returns the name and value at nIndex together through two out parameters instead of a
        /// return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Item([In] uint nIndex, [MarshalAs(UnmanagedType.BStr)] out string sName, [MarshalAs(UnmanagedType.Interface)] out IPXS_PDFVariant pValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXS_PDFVariant Lookup([MarshalAs(UnmanagedType.BStr)] [In] string sName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([MarshalAs(UnmanagedType.BStr)] [In] string sName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([MarshalAs(UnmanagedType.BStr)] [In] string sName, [MarshalAs(UnmanagedType.Interface)] [In] IPXS_PDFVariant pValue);
    }

    /// <summary>
    /// Every member is a native call; the page's document, box geometry, content, annotations,
    /// drawing and text all come from the wrapped native object.
    /// </summary>
    [Guid("9FACB350-6307-4360-9D50-53C1E42F3C5F")]
    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPXC_Page
    {
        [DispId(1610678272)]
        IPXC_Document Document
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// C# cannot declare a named property that takes a parameter, so the Box property keyed by
        /// PXC_BoxType is declared as SpecialName accessor methods that callers invoke as get_Box
        /// and set_Box directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        PXC_Rect get_Box([In] PXC_BoxType nType);

        /// <summary>
        /// stBox is passed by reference to avoid copying the struct, and [In] keeps it from being
        /// marshaled back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_Box([In] PXC_BoxType nType, [In] ref PXC_Rect stBox);

        [DispId(1610678282)]
        uint Number
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Width and height come back together through out doubles; callers must declare both
        /// variables before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDimension(out double nWidth, out double nHeight);

        [MethodImpl(MethodImplOptions.InternalCall)]
        PXC_Matrix GetMatrix([In] PXC_BoxType nRelativeBox);

        /// <summary>
        /// GetContent returns an IPXC_Content in the requested access mode, and PlaceContent takes
        /// an object of that same type with flags defaulting to zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Content GetContent([In] PXC_ContentAccessMode nKMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void PlaceContent(
            [MarshalAs(UnmanagedType.Interface)] [In] IPXC_Content pContent,
            [In] uint nFlags = 0u);

        [MethodImpl(MethodImplOptions.InternalCall)]
        uint GetAnnotsCount();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Annotation GetAnnot(
            [In] uint nIndex);

        /// <summary>
        /// nPos defaults to 4294967295u, which is uint.MaxValue; like every optional value here it
        /// is fixed into each caller when the caller compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Annotation InsertNewAnnot(
            [In] uint nAnnotType,
            [In] ref PXC_Rect stLocation,
            [In] uint nPos = 4294967295u);

        /// <summary>
        /// Removes annotations as a range given by start index and count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAnnots(
            [In] uint nIndex,
            [In] uint nCount);

        /// <summary>
        /// hDC is a 64-bit ulong and pDestRect and pMatrix go by reference. The flags default to
        /// zero and the three interface arguments default to null, so a call can pass only the
        /// first three.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DrawToDevice(
            [In] ulong hDC,
            [In] ref tagRECT pDestRect,
            [In] ref PXC_Matrix pMatrix,
            [In] uint nFlags = 0u,
            [MarshalAs(UnmanagedType.Interface)] [In] IPXC_PageRenderParams pRParams = null,
            [MarshalAs(UnmanagedType.Interface)] [In] IPXC_OCContext pRContext = null,
            [MarshalAs(UnmanagedType.Interface)] [In] IProgressMon pProgressMon = null);

        /// <summary>
        /// Takes the same destination rectangle, matrix and optional settings as DrawToDevice, but
        /// draws onto an IIXC_Page object instead of a device handle, and has no flags argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DrawToIXCPage(
            [MarshalAs(UnmanagedType.Interface)] [In] IIXC_Page pPage,
            [In] ref tagRECT pDestRect,
            [In] ref PXC_Matrix pMatrix,
            [MarshalAs(UnmanagedType.Interface)] [In] IPXC_PageRenderParams pRParams = null,
            [MarshalAs(UnmanagedType.Interface)] [In] IPXC_OCContext pRContext = null,
            [MarshalAs(UnmanagedType.Interface)] [In] IProgressMon pProgressMon = null);

        /// <summary>
        /// pOptions is required, while bNoCache defaults to false when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_PageText GetText(
        [MarshalAs(UnmanagedType.Interface)] [In] IPXC_GetPageTextOptions pOptions,
        [In] bool bNoCache = false);
    }
}
