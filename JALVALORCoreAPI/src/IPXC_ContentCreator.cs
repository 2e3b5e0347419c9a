/*
 * Declares a managed view of an existing COM interface whose methods take coordinates, rectangles,
 * matrices, fonts, text, colours, patterns, shadings and images, and one of which, Detach, hands
 * back an IPXC_Content. All work happens in the native object behind the interface, so this file
 * fixes only the calling contract: which slot each method sits in, how each argument is marshalled
 * and which trailing arguments a C# caller may leave out.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace JALVALORCoreAPI
{
    /// <summary>
    /// ComImport with this Guid binds the declaration to the native interface, and TypeIdentifier
    /// lets it be treated as the same type as other declarations that carry the same GUID.
    /// InterfaceType 1 makes it IUnknown-based, so every call goes by vtable slot: the members
    /// below must stay in exactly this order, because inserting, removing or reordering one shifts
    /// every later call onto the wrong native method.
    /// </summary>
    [ComImport]
    [Guid("A2D587F5-796D-4E41-A09D-B3E48B6777C8")]
    [TypeIdentifier]
    [InterfaceType((short)1)]
    public interface IPXC_ContentCreator
    {
        /// <summary>
        /// The returned pointer is marshalled as a COM interface, so the caller receives a runtime
        /// wrapper around the native object rather than a copy of it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPXC_Content Detach();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveTo([In] double nX, [In] double nY);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void LineTo([In] double nX, [In] double nY);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Rect([In] double nLeft, [In] double nBottom, [In] double nRight, [In] double nTop);

        /// <summary>
        /// Default values such as bFirstMove = false are written into each calling site when that
        /// caller is compiled, so changing a default here has no effect on callers that were built
        /// earlier.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PolyCurveSA([In] Array pCoords, [In] bool bFirstMove = false);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void PolygonSA([In] Array pCoords, [In] bool bFirstMove = false);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RoundRect([In] double nLeft, [In] double nBottom, [In] double nRight, [In] double nTop, [In] double nEllipseW, [In] double nEllipseH);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Ellipse([In] double nLeft, [In] double nBottom, [In] double nRight, [In] double nTop);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Circle([In] double nCenterX, [In] double nCenterY, [In] double nRadius);

        /// <summary>
        /// The rectangle is passed by reference, so PXC_Rect must keep the native field layout or
        /// the callee reads the wrong bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Arc([In] ref PXC_Rect pRect, [In] double nAlpha, [In] double nBeta, [In] bool bMove = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void CircleArc([In] double nCenterX, [In] double nCenterY, [In] double nRadius, [In] double nAlpha, [In] double nBeta, [In] bool bMove = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Chord([In] ref PXC_Rect pRect, [In] double nAlpha, [In] double nBeta);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Pie([In] ref PXC_Rect pRect, [In] double nAlpha, [In] double nBeta);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void FillPath([In] bool Close, [In] bool stroke, [In] PXC_FillRule rule);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void StrokePath([In] bool Close);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClipPath([In] PXC_FillRule rule, [In] bool bEndPath);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFont([In] [MarshalAs(UnmanagedType.Interface)] IPXC_Font pFont);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFontSize([In] double nFontSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetTextRenderMode([In] PXC_TextRenderingMode nTextRenderingMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetTextScale([In] double nTextScale);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCharSpace([In] double nCharSpace);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetWordSpace([In] double nWordSpace);

        /// <summary>
        /// pText is marshalled as a pointer to a null-terminated UTF-16 string, and a caller that
        /// omits the last two arguments sends -1 and 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowTextLine([In] double nX, [In] double nY, [In] [MarshalAs(UnmanagedType.LPWStr)] string pText, [In] int nTextLen = -1, [In] uint nFlags = 0U);

        /// <summary>
        /// Width and height come back through out parameters, so the caller does not need to
        /// initialise them before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CalcTextSize([In] double nFontSize, [In] [MarshalAs(UnmanagedType.LPWStr)] string pText, out double pWidth, out double pHeight, [In] int nTextLen = -1);

        /// <summary>
        /// The Optional attributes let callers omit trailing arguments. nFlags has no
        /// DefaultParameterValue, so an omitted value is sent as 0, and each omitted interface
        /// argument is sent as a null pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowTextBlock([In] [MarshalAs(UnmanagedType.LPWStr)] string pText, [In] ref PXC_Rect pRect, [In] ref PXC_Rect pClip, [In][Optional] uint nFlags, [In][Optional][DefaultParameterValue(-1)] int nTextLen, [In][Optional][DefaultParameterValue(null)][MarshalAs(UnmanagedType.Interface)] IPXC_CharFormat pCharFmt, [In][Optional][DefaultParameterValue(null)][MarshalAs(UnmanagedType.Interface)] IPXC_ParaFormat pParaFmt, [In][Optional][DefaultParameterValue(null)][MarshalAs(UnmanagedType.Interface)] IPXC_DrawTextCallbacks pCallbacks, [Optional] out PXC_Rect pTextBounds);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ScaleCS([In] double nSX, [In] double nSY);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ConcatCS([In] ref PXC_Matrix pMatrix);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetLineWidth([In] double nWidth);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMiterLimit([In] double nMiterLimit);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetLineJoin([In] PXC_LineJoin nLineJoin);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetLineCap([In] PXC_LineCap nLineCap);

        /// <summary>
        /// If the offset is omitted, the caller sends 0.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDash([In] double nB, [In] double nG, [In] double nOffset = 0.0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDashCA([In] Array pArr, [In] double nOffset = 0.0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void NoDash();

        /// <summary>
        /// Fill and stroke colours are passed together as two separate interface pointers, so the
        /// caller supplies both in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetColor([In] [MarshalAs(UnmanagedType.Interface)] IColor pFillColor, [In] [MarshalAs(UnmanagedType.Interface)] IColor pStrokeColor);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetStrokeColorRGB([In] uint nRGBColor);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFillColorRGB([In] uint nRGBColor);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetColorRGB([In] uint nRGBColor);

        /// <summary>
        /// If the colour is omitted, a null interface pointer is sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPattern([In] [MarshalAs(UnmanagedType.Interface)] IPXC_Pattern pPattern, [In] bool bFill, [In] [MarshalAs(UnmanagedType.Interface)] IPXC_Color pColor = null);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPatternRGB([In] [MarshalAs(UnmanagedType.Interface)] IPXC_Pattern pPattern, [In] bool bFill, [In] uint nColor = 0U);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetShadeAsPattern([In] [MarshalAs(UnmanagedType.Interface)] IPXC_Shading pShade, [In] bool bFill);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void PlaceImage([In] [MarshalAs(UnmanagedType.Interface)] IPXC_Image pImage);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Shade([In] [MarshalAs(UnmanagedType.Interface)] IPXC_Shading pShade);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveState();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RestoreState();

        /// <summary>
        /// SetTextRise occupies the last slot, so any further native method has to be declared
        /// after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetTextRise([In] double dTextRise);
    }
}
