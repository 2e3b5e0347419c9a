// A plain stand-in of the native document engine that JALVALORCoreAPI's interop declarations
// are served by; that engine is not on these machines and is not rebuilt. It is compiled together
// with 001's src files, and does only what 001's example calls: an instance, a new document, empty
// pages, a content creator that draws rectangles and lines of text, the content placed on a page,
// and the document written as a minimal PDF. Every other member throws NotImplementedException.
// Init validates no key (there is none here) and needs none.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace JALVALORCoreAPI
{
    /// <summary>
    /// The engine's instance: the object an application starts from.
    /// </summary>
    public class PXC_Inst : IPXC_Inst
    {
        public void Init(string sKey) { }
        /// <summary>
        /// Finalize does nothing in this stub because no native resources exist here, whereas the
        /// engine's Finalize releases the instance.
        /// </summary>
        void IPXC_Inst.Finalize() { }
        public IPXC_Document NewDocument() { return new Document(); }

        public object GetExtension(string sExtID) { throw new NotImplementedException(); }
        public IPXC_Document OpenDocumentFromFile(string lpszFileName, IPXC_DocAuthCallback pAuthCallback, IProgressMon pProgressMon, uint nFlags, uint nRestrictPerms) { throw new NotImplementedException(); }
        public IPXC_Document OpenDocumentFrom(object pSrc, IPXC_DocAuthCallback pAuthCallback, IProgressMon pProgressMon, uint nFlags, uint nRestrictPerms) { throw new NotImplementedException(); }
        public IPXC_ActionHandler GetActionHandler(uint nActionType) { throw new NotImplementedException(); }
        public IPXC_PageRenderParams CreateRenderParams() { throw new NotImplementedException(); }
        public IPXC_WatermarkParams CreateWatermarkParams() { throw new NotImplementedException(); }
        public IPXC_BackgroundParams CreateBackgroundParams() { throw new NotImplementedException(); }
        public IPXC_QuadsF CreateQuads() { throw new NotImplementedException(); }
        public IPXC_StampsManager StampsManager { get { throw new NotImplementedException(); } }
        public IPXC_HeaderAndFooterParams CreateHeaderAndFooterParams() { throw new NotImplementedException(); }
        public IPXC_AnnotsList CreateAnnotsList() { throw new NotImplementedException(); }
    }

    internal class Font : IPXC_Font
    {
        public string Name;
        public string BaseFont;
    }

    internal class Content : IPXC_Content
    {
        public readonly StringBuilder Operators = new StringBuilder();

        public IPXC_ContentItems Items { get { throw new NotImplementedException(); } }
        public IPXC_Document Document { get { throw new NotImplementedException(); } }
        public void set_BBox(ref PXC_Rect pBBox) { throw new NotImplementedException(); }
    }

    internal class Document : IPXC_Document
    {
        private readonly Pages pages = new Pages();
        private readonly List<Font> fonts = new List<Font>();

        public IPXC_Pages Pages { get { return pages; } }
        public IPXC_ContentCreator CreateContentCreator() { return new ContentCreator(); }
        /// <summary>
        /// Close does nothing in this stub and nFlags is ignored, whereas the engine's Close
        /// releases the document.
        /// </summary>
        public void Close(uint nFlags) { }

        /// <summary>
        /// A standard font named by the face, spaces left out.
        /// </summary>
        public IPXC_Font CreateNewFont(string pFaceName, uint nFlags, uint nWeight)
        {
            // nFlags and nWeight are ignored in this stub, so asking for a bold weight gives the
            // same regular standard font, unlike the engine, which takes the weight into account
            // when it makes the font.
            Font font = new Font { Name = "F" + (fonts.Count + 1), BaseFont = pFaceName.Replace(" ", "") };
            fonts.Add(font);
            return font;
        }

        /// <summary>
        /// Writes the pages as a minimal PDF: a catalog, the page tree, each page with its media
        /// box and content, and the fonts the content uses.
        /// </summary>
        public void WriteToFile(string sDestFileName, IProgressMon pProgress, uint nFlags)
        {
            List<string> objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null };
            int firstFont = 3 + 2 * pages.List.Count;
            StringBuilder fontRefs = new StringBuilder();
            for (int i = 0; i < fonts.Count; i++)
                fontRefs.AppendFormat("/{0} {1} 0 R ", fonts[i].Name, firstFont + i);
            StringBuilder kids = new StringBuilder();
            foreach (Page page in pages.List)
            {
                PXC_Rect box = page.MediaBox;
                kids.AppendFormat("{0} 0 R ", objects.Count + 1);
                objects.Add(Invariant("<< /Type /Page /Parent 2 0 R /MediaBox [{0} {1} {2} {3}] /Resources << /Font << {4}>> >> /Contents {5} 0 R >>",
                    box.left, box.bottom, box.right, box.top, fontRefs, objects.Count + 2));
                string operators = page.Content.ToString();
                objects.Add("<< /Length " + operators.Length + " >>\nstream\n" + operators + "endstream");
            }
            objects[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + pages.List.Count + " >>";
            foreach (Font font in fonts)
                objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /" + font.BaseFont + " /Encoding /WinAnsiEncoding >>");

            Encoding latin1 = Encoding.GetEncoding(1252);
            using (FileStream file = File.Create(sDestFileName))
            {
                List<long> offsets = new List<long>();
                Action<string> write = text => { byte[] b = latin1.GetBytes(text); file.Write(b, 0, b.Length); };
                write("%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(file.Position);
                    write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                long xref = file.Position;
                write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long offset in offsets)
                    write(offset.ToString("D10") + " 00000 n \n");
                write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            }
        }

        internal static string Invariant(string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        public IPXS_Document CosDocument { get { throw new NotImplementedException(); } }
        public IPXC_Bookmark BookmarkRoot { get { throw new NotImplementedException(); } }
        public IPXC_ActionsList CreateActionsList() { throw new NotImplementedException(); }
        public IPXC_FileSpec GetFileSpecFromVariant(IPXS_PDFVariant pVar) { throw new NotImplementedException(); }
        public IPXC_NameTree GetNameTree(string sTreeName) { throw new NotImplementedException(); }
        public PXC_PermStatus AuthorizeWithPassword(string sPwd) { throw new NotImplementedException(); }
        public void SetStdEncryption(PXC_StdEncryptionMehtod nMethod, bool bEncryptMetadata, uint nPermission, string sUserPassword, string sOwnerPassword) { throw new NotImplementedException(); }
        public IPXC_AcroForm AcroForm { get { throw new NotImplementedException(); } }
        public void PlaceWatermark(IBitSet pPageIndexes, IPXC_WatermarkParams pParams, IProgressMon pProgress) { throw new NotImplementedException(); }
        public IPXC_Image AddImageFromFile(string sFileName, uint nPage, uint nFlags) { throw new NotImplementedException(); }
        public IPXC_Image AddImageFromIXCPage(IIXC_Page pPage, uint nFlags) { throw new NotImplementedException(); }
        public PXC_Destination GetNamedDestination(string sDestName) { throw new NotImplementedException(); }
        public void SetNamedDestination(string sDestName, ref PXC_Destination stDest) { throw new NotImplementedException(); }
        public PXC_Destination FillDestination(IPXS_PDFVariant pVar) { throw new NotImplementedException(); }
        public IPXC_XForm GetXFormByHandle(uint nHandle) { throw new NotImplementedException(); }
        public IPXC_GradientStops CreateShadeStops() { throw new NotImplementedException(); }
        public IPXC_Shading CreateLinearShade(ref PXC_Point stPnt1, ref PXC_Point stPnt2, IPXC_GradientStops pStops, uint nExtend) { throw new NotImplementedException(); }
        public IPXC_Shading CreateRadialShade(ref PXC_Point pPnt1, ref PXC_Point pPnt2, double nRadius1, double nRadius2, IPXC_GradientStops pStops, uint nExtend) { throw new NotImplementedException(); }
        public IPXC_Pattern CreateTilePattern(ref PXC_Rect stBBox) { throw new NotImplementedException(); }
        public IPXC_Pattern GetStdTilePattern(PXC_StdPatternType nType) { throw new NotImplementedException(); }
        public IPXC_XForm CreateNewXForm(ref PXC_Rect stBBox) { throw new NotImplementedException(); }
        public void PlaceHeadersAndFooters(IBitSet pPageIndexes, IPXC_HeaderAndFooterParams pParams, IProgressMon pProgress) { throw new NotImplementedException(); }
        public void PlaceBackgrounds(IBitSet pPageIndexes, IPXC_BackgroundParams pParams, IProgressMon pProgress) { throw new NotImplementedException(); }
        public IPXC_FileSpec CreateEmbeddFile(string sName) { throw new NotImplementedException(); }
        public void FlattenAnnotations(uint nPage, IPXC_AnnotsList pAL) { throw new NotImplementedException(); }
    }

    internal class Pages : IPXC_Pages
    {
        public readonly List<Page> List = new List<Page>();

        public uint Count { get { return (uint)List.Count; } }
        public IPXC_Page this[uint nIndex] { get { return List[(int)nIndex]; } }

        public void AddEmptyPages(uint nBefore, uint nCount, ref PXC_Rect stMediaBox, IProgressMon pProgress, out IPXC_UndoRedoData pUndoData)
        {
            for (uint i = 0; i < nCount; i++)
                List.Insert((int)Math.Min(nBefore + i, (uint)List.Count), new Page { MediaBox = stMediaBox });
            pUndoData = null;
        }

        public void MovePages(IBitSet pIndexes, uint nMoveToBeforeThisPage, IProgressMon pProgress, out IPXC_UndoRedoData pUndoData) { throw new NotImplementedException(); }
        public void DeletePages(IBitSet pIndexes, IProgressMon pProgress, out IPXC_UndoRedoData pUndoData) { throw new NotImplementedException(); }
        public IPXC_Page InsertPage(uint nBefore, ref PXC_Rect stMediaBox, out IPXC_UndoRedoData pUndoData) { throw new NotImplementedException(); }
        public void InsertPagesFromDoc(IPXC_Document pSrcDoc, uint nInsertBefore, uint nStartPage, uint nNumPages, uint nInsertPagesFlags, IProgressMon pProgress) { throw new NotImplementedException(); }
    }

    internal class Page : IPXC_Page
    {
        public PXC_Rect MediaBox;
        public readonly StringBuilder Content = new StringBuilder();

        public void PlaceContent(IPXC_Content pContent, uint nFlags)
        {
            Content.Append(((Content)pContent).Operators);
        }

        public IPXC_Document Document { get { throw new NotImplementedException(); } }
        public PXC_Rect get_Box(PXC_BoxType nType) { throw new NotImplementedException(); }
        public void set_Box(PXC_BoxType nType, ref PXC_Rect stBox) { throw new NotImplementedException(); }
        public uint Number { get { throw new NotImplementedException(); } }
        public void GetDimension(out double nWidth, out double nHeight) { throw new NotImplementedException(); }
        public PXC_Matrix GetMatrix(PXC_BoxType nRelativeBox) { throw new NotImplementedException(); }
        public IPXC_Content GetContent(PXC_ContentAccessMode nKMode) { throw new NotImplementedException(); }
        public uint GetAnnotsCount() { throw new NotImplementedException(); }
        public IPXC_Annotation GetAnnot(uint nIndex) { throw new NotImplementedException(); }
        public IPXC_Annotation InsertNewAnnot(uint nAnnotType, ref PXC_Rect stLocation, uint nPos) { throw new NotImplementedException(); }
        public void RemoveAnnots(uint nIndex, uint nCount) { throw new NotImplementedException(); }
        public void DrawToDevice(ulong hDC, ref tagRECT pDestRect, ref PXC_Matrix pMatrix, uint nFlags, IPXC_PageRenderParams pRParams, IPXC_OCContext pRContext, IProgressMon pProgressMon) { throw new NotImplementedException(); }
        public void DrawToIXCPage(IIXC_Page pPage, ref tagRECT pDestRect, ref PXC_Matrix pMatrix, IPXC_PageRenderParams pRParams, IPXC_OCContext pRContext, IProgressMon pProgressMon) { throw new NotImplementedException(); }
        public IPXC_PageText GetText(IPXC_GetPageTextOptions pOptions, bool bNoCache) { throw new NotImplementedException(); }
    }

    /// <summary>
    /// Gathers the PDF operators of its calls; Detach hands them over as content. Colours are
    /// Windows RGB values, red in the low byte.
    /// </summary>
    internal class ContentCreator : IPXC_ContentCreator
    {
        private Content content = new Content();
        private Font font;
        private double fontSize = 12;

        private void Emit(string format, params object[] args)
        {
            content.Operators.Append(Document.Invariant(format, args)).Append('\n');
        }

        private static string Rgb(uint nRGBColor)
        {
            return Document.Invariant("{0:0.###} {1:0.###} {2:0.###}", (nRGBColor & 0xFF) / 255.0, ((nRGBColor >> 8) & 0xFF) / 255.0, ((nRGBColor >> 16) & 0xFF) / 255.0);
        }

        public IPXC_Content Detach()
        {
            Content detached = content;
            content = new Content();
            return detached;
        }

        public void Rect(double nLeft, double nBottom, double nRight, double nTop) { Emit("{0} {1} {2} {3} re", nLeft, nBottom, nRight - nLeft, nTop - nBottom); }
        public void FillPath(bool Close, bool stroke, PXC_FillRule rule)
        {
            Emit((Close ? "h " : "") + (stroke ? "B" : "f") + (rule == PXC_FillRule.FillRule_Winding ? "" : "*"));
        }
        public void SetFillColorRGB(uint nRGBColor) { Emit(Rgb(nRGBColor) + " rg"); }
        public void SetFont(IPXC_Font pFont) { font = (Font)pFont; }
        public void SetFontSize(double nFontSize) { fontSize = nFontSize; }

        /// <summary>
        /// The text goes as a PDF string in the WinAnsi encoding of the standard fonts.
        /// </summary>
        public void ShowTextLine(double nX, double nY, string pText, int nTextLen, uint nFlags)
        {
            string text = nTextLen < 0 ? pText : pText.Substring(0, nTextLen);
            text = text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
            Emit("BT /{0} {1} Tf {2} {3} Td ({4}) Tj ET", font.Name, fontSize, nX, nY, text);
        }

        public void MoveTo(double nX, double nY) { throw new NotImplementedException(); }
        public void LineTo(double nX, double nY) { throw new NotImplementedException(); }
        public void PolyCurveSA(Array pCoords, bool bFirstMove) { throw new NotImplementedException(); }
        public void PolygonSA(Array pCoords, bool bFirstMove) { throw new NotImplementedException(); }
        public void RoundRect(double nLeft, double nBottom, double nRight, double nTop, double nEllipseW, double nEllipseH) { throw new NotImplementedException(); }
        public void Ellipse(double nLeft, double nBottom, double nRight, double nTop) { throw new NotImplementedException(); }
        public void Circle(double nCenterX, double nCenterY, double nRadius) { throw new NotImplementedException(); }
        public void Arc(ref PXC_Rect pRect, double nAlpha, double nBeta, bool bMove) { throw new NotImplementedException(); }
        public void CircleArc(double nCenterX, double nCenterY, double nRadius, double nAlpha, double nBeta, bool bMove) { throw new NotImplementedException(); }
        public void Chord(ref PXC_Rect pRect, double nAlpha, double nBeta) { throw new NotImplementedException(); }
        public void Pie(ref PXC_Rect pRect, double nAlpha, double nBeta) { throw new NotImplementedException(); }
        public void StrokePath(bool Close) { throw new NotImplementedException(); }
        public void ClipPath(PXC_FillRule rule, bool bEndPath) { throw new NotImplementedException(); }
        public void SetTextRenderMode(PXC_TextRenderingMode nTextRenderingMode) { throw new NotImplementedException(); }
        public void SetTextScale(double nTextScale) { throw new NotImplementedException(); }
        public void SetCharSpace(double nCharSpace) { throw new NotImplementedException(); }
        public void SetWordSpace(double nWordSpace) { throw new NotImplementedException(); }
        public void CalcTextSize(double nFontSize, string pText, out double pWidth, out double pHeight, int nTextLen) { throw new NotImplementedException(); }
        public void ShowTextBlock(string pText, ref PXC_Rect pRect, ref PXC_Rect pClip, uint nFlags, int nTextLen, IPXC_CharFormat pCharFmt, IPXC_ParaFormat pParaFmt, IPXC_DrawTextCallbacks pCallbacks, out PXC_Rect pTextBounds) { throw new NotImplementedException(); }
        public void ScaleCS(double nSX, double nSY) { throw new NotImplementedException(); }
        public void ConcatCS(ref PXC_Matrix pMatrix) { throw new NotImplementedException(); }
        public void SetLineWidth(double nWidth) { throw new NotImplementedException(); }
        public void SetMiterLimit(double nMiterLimit) { throw new NotImplementedException(); }
        public void SetLineJoin(PXC_LineJoin nLineJoin) { throw new NotImplementedException(); }
        public void SetLineCap(PXC_LineCap nLineCap) { throw new NotImplementedException(); }
        public void SetDash(double nB, double nG, double nOffset) { throw new NotImplementedException(); }
        public void SetDashCA(Array pArr, double nOffset) { throw new NotImplementedException(); }
        public void NoDash() { throw new NotImplementedException(); }
        public void SetColor(IColor pFillColor, IColor pStrokeColor) { throw new NotImplementedException(); }
        public void SetColorRGB(uint nRGBColor) { throw new NotImplementedException(); }
        public void SetStrokeColorRGB(uint nRGBColor) { throw new NotImplementedException(); }
        public void SetPattern(IPXC_Pattern pPattern, bool bFill, IPXC_Color pColor) { throw new NotImplementedException(); }
        public void SetPatternRGB(IPXC_Pattern pPattern, bool bFill, uint nColor) { throw new NotImplementedException(); }
        public void SetShadeAsPattern(IPXC_Shading pShade, bool bFill) { throw new NotImplementedException(); }
        public void PlaceImage(IPXC_Image pImage) { throw new NotImplementedException(); }
        public void Shade(IPXC_Shading pShade) { throw new NotImplementedException(); }
        public void SaveState() { throw new NotImplementedException(); }
        public void RestoreState() { throw new NotImplementedException(); }
        public void SetTextRise(double dTextRise) { throw new NotImplementedException(); }
    }
}
