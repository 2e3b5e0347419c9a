/*
 * Calls the OCR library's P/Invoke functions directly on the two-page sample and checks their
 * return codes and results. The constructor gives each test a fresh handle with the sample loaded,
 * and Dispose deletes it. Pages and Fields build native page lists and input-field arrays,
 * asserting each add. Read copies a field array back into managed structs in index order. options
 * is a per-instance struct passed by ref, so a test's changes reach only its own calls. Field
 * rectangles are PDF points on a 612 × 792 page, measured from the bottom left unless a flag says
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;
using Ocr = TORVOTRA.TORVOTRA_Funcs;

/// <summary>
/// 003's declarations on the OCR library's stand-in, with the sample loaded: two pages of known
/// English text, at 150 DPI. The title "Searchable PDF Sample" stands at the top left of each
/// page's first line (on the second page, "Second Page").
/// </summary>
public class OcrLibraryTests : IDisposable
{
    private IntPtr pdf;
    /// <summary>
    /// A struct, so assigning it to another variable, as the german and digits tests do, gives an
    /// independent copy; raster_dpi 150 sets the pixel sizes checked later.
    /// </summary>
    private Ocr.PXO_Options options = new Ocr.PXO_Options
    {
        RegionMode = Ocr.OCR_RegionMode.OCR_Auto,
        DataPath = Repo.DataPath,
        raster_dpi = 150,
        ImageFlags = (uint)Ocr.OCR_ImageProcessingFlags.OCR_Image_SuppressOutput
    };
    /// <summary>
    /// A 240 × 40 point box around the first line's title, measured from the bottom; measured from
    /// the top, the same box spans 792 − 700 = 92 to 792 − 660 = 132.
    /// </summary>
    private static readonly Ocr.PXO_InputField Title = new Ocr.PXO_InputField { left = 60, bottom = 660, right = 300, top = 700 };

    public OcrLibraryTests()
    {
        // With these credentials, Init gives the not-licensed warning rather than OCR_OK, and the
        // tests go on using the handle.
        Assert.Equal(Ocr.OCR_WRN_NOTLICENSED, Ocr.OCR_Init(out pdf, "", ""));
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_LoadW(pdf, Repo.Sample));
    }

    public void Dispose()
    {
        Ocr.OCR_Delete(pdf);
    }

    /// <summary>
    /// Page numbers are zero-based and stay in the order given; AddPage returns an unsigned code,
    /// hence the cast of OCR_OK.
    /// </summary>
    private static IntPtr Pages(params uint[] pages)
    {
        IntPtr list;
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_NewPagelist(out list));
        foreach (uint page in pages)
            Assert.Equal((uint)Ocr.OCR_OK, Ocr.OCR_AddPage(list, page));
        return list;
    }

    private static IntPtr Fields(params Ocr.PXO_InputField[] fields)
    {
        IntPtr array;
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_NewInputFields(out array));
        foreach (Ocr.PXO_InputField field in fields)
            Assert.Equal((uint)Ocr.OCR_OK, Ocr.OCR_AddInputField(array, field));
        return array;
    }

    /// <summary>
    /// The count is read first, then each field is copied out by index, so the list matches the
    /// native order.
    /// </summary>
    private static List<Ocr.PXO_InputField> Read(IntPtr fields)
    {
        uint count;
        Assert.Equal((uint)Ocr.OCR_OK, Ocr.OCR_NumInputFields(fields, out count));
        List<Ocr.PXO_InputField> read = new List<Ocr.PXO_InputField>();
        for (uint i = 0; i < count; i++)
        {
            Ocr.PXO_InputField field;
            Assert.Equal(Ocr.OCR_OK, Ocr.OCR_GetInputFieldByIndex(fields, i, out field));
            read.Add(field);
        }
        return read;
    }

    [Fact]
    public void PageListsHoldPagesByIndex()
    {
        // Page 5 is accepted even though the sample has two pages, so a list is not checked
        // against any document; index 2 is past the two entries and gives INVARG.
        IntPtr list = Pages(5, 0);
        uint count, page;
        Assert.Equal((uint)Ocr.OCR_OK, Ocr.OCR_NumPages(list, out count));
        Assert.Equal(2u, count);
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_GetPageByIndex(list, 0, out page));
        Assert.Equal(5u, page);
        Assert.Equal(Ocr.OCR_ERR_INVARG, Ocr.OCR_GetPageByIndex(list, 2, out page));
        // The handle is copied so the release can zero released, while list keeps the old value
        // for the stale-handle check.
        IntPtr released = list;
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_ReleasePagelist(out released));
        Assert.Equal(IntPtr.Zero, released);
        // NumPages returns an unsigned code; unchecked lets the signed error constant be compared
        // with it even if it is negative.
        Assert.Equal(unchecked((uint)Ocr.OCR_ERR_POINTER), Ocr.OCR_NumPages(list, out count));
    }

    [Fact]
    public void InputFieldsHoldFieldsAndOneFieldPerPageOfAList()
    {
        Ocr.PXO_InputField named = Title;
        named.label = "title";
        named.whitelist = "ABC";
        IntPtr fields = Fields(named);
        Ocr.PXO_InputField field;
        Assert.Equal(Ocr.OCR_ERR_INVARG, Ocr.OCR_GetInputFieldByIndex(fields, 1, out field));

        // One copy of Title is appended per listed page, with nPage taken in list order (1, then
        // 0) after the existing field; this gives pages 0, 1, 0 and no labels on the copies.
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_PagesToInputFields(fields, Title, Pages(1, 0)));
        List<Ocr.PXO_InputField> read = Read(fields);
        Assert.Equal(3, read.Count);
        Assert.Equal(new[] { "title", null, null }, read.ConvertAll(f => f.label));
        Assert.Equal("ABC", read[0].whitelist);
        Assert.Equal(new[] { 0u, 1u, 0u }, read.ConvertAll(f => f.nPage));
        Assert.All(read, f => Assert.Equal(new[] { 60.0, 660, 300, 700 }, new[] { f.left, f.bottom, f.right, f.top }));

        IntPtr released = fields;
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_ReleaseInputFields(out released));
        Assert.Equal(IntPtr.Zero, released);
        // fields still holds the released handle, so a second release gives the pointer error.
        Assert.Equal(Ocr.OCR_ERR_POINTER, Ocr.OCR_ReleaseInputFields(out fields));
    }

    [Fact]
    public void TemplatesSaveTheFieldsAsXmlAndLoadThemBack()
    {
        // The label holds XML-special characters and the coordinates are fractional, so the
        // comparison at the end checks that escaping and precision survive the round trip.
        Ocr.PXO_InputField named = new Ocr.PXO_InputField { left = 0.1, bottom = 2, right = 300.5, top = 700, nPage = 1, label = "<Title> & \"name\"", blacklist = "xyz" };
        string template = Repo.TempPath("fields.xml");
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_SaveTemplateW(Fields(named, Title), template));
        Assert.Contains("<field ", File.ReadAllText(template));

        // An empty array receives the loaded fields; struct equality then compares every member,
        // in file order.
        IntPtr loaded = Fields();
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_LoadTemplateW(loaded, template));
        List<Ocr.PXO_InputField> read = Read(loaded);
        Assert.Equal(new[] { named, Title }, read);
        // A missing template gives the same code as an unreadable document.
        Assert.Equal(Ocr.OCR_ERR_DOCNOTREAD, Ocr.OCR_LoadTemplateW(loaded, template + ".missing"));
    }

    [Fact]
    public void ADocumentIsLoadedCountedAndDeleted()
    {
        IntPtr other;
        uint pages;
        Assert.Equal(Ocr.OCR_WRN_NOTLICENSED, Ocr.OCR_Init(out other, "any key", "any code"));
        Assert.NotEqual(pdf, other);
        // A second handle is independent, and counting pages before any load fails with
        // DOCNOTREAD.
        Assert.Equal(Ocr.OCR_ERR_DOCNOTREAD, Ocr.OCR_GetNumInputPages(other, out pages));
        // A path written with backslashes loads the same sample.
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_LoadW(other, Repo.Sample.Replace('/', '\\')));
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_GetNumInputPages(other, out pages));
        Assert.Equal(2u, pages);
        // A data file is not a PDF, so the load fails with DOCNOTREAD.
        Assert.Equal(Ocr.OCR_ERR_DOCNOTREAD, Ocr.OCR_LoadW(other, Repo.DataPath + "eng.dat"));
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_Delete(other));
        Assert.Equal(Ocr.OCR_ERR_POINTER, Ocr.OCR_GetNumInputPages(other, out pages));
        // After Finalize, even the constructor's handle is rejected; Dispose still calls
        // OCR_Delete on it and ignores the result.
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_Finalize());
        Assert.Equal(Ocr.OCR_ERR_POINTER, Ocr.OCR_LoadW(pdf, Repo.Sample));
    }

    [Fact]
    public void MakeSearchableThenSaveWritesTheRecognisedText()
    {
        string output = Repo.TempPath("searchable.pdf");
        // Saving before MakeSearchable gives INVARG.
        Assert.Equal(Ocr.OCR_ERR_INVARG, Ocr.OCR_SaveW(pdf, output));
        // A zero page list means every page; the saved file has two pages with text from both.
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_MakeSearchable(pdf, ref options, IntPtr.Zero));
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_SaveW(pdf, output));
        string text = Repo.PdfText(output);
        Assert.Contains("quick brown fox", text);
        Assert.Contains("liquor jugs", text);
        Assert.Contains("Pages:           2", Repo.Tool("pdfinfo", output));
    }

    [Fact]
    public void MakeSearchableExRunsOcrAndWritesImagesAtTheirOwnDpi()
    {
        Ocr.PXO_OptionsEx ex = new Ocr.PXO_OptionsEx
        {
            RegionMode = Ocr.OCR_RegionMode.OCR_Auto,
            DataPath = Repo.DataPath,
            ImageFlags = (uint)Ocr.OCR_ImageProcessingFlags.OCR_Image_SuppressOutput,
            rasterOcrDpi = 150,
            rasterOutputDpi = 100,
            languagesList = "eng"
        };
        // size starts at zero, and the call is refused until size holds the struct's marshalled
        // size.
        Assert.Equal(Ocr.OCR_ERR_INVARG, Ocr.OCR_MakeSearchableEx(pdf, ref ex, IntPtr.Zero));
        ex.size = (uint)Marshal.SizeOf(typeof(Ocr.PXO_OptionsEx));
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_MakeSearchableEx(pdf, ref ex, Pages(1)));
        string output = Repo.TempPath("searchable.pdf");
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_SaveW(pdf, output));
        Assert.Contains("liquor jugs", Repo.PdfText(output));
        // OCR runs at 150 DPI, but the page images are written at 100 DPI: 612 × 100 / 72 = 850 by
        // 792 × 100 / 72 = 1100. Only page 1 was listed, and it holds "liquor jugs".
        Assert.Contains(" 850  1100 ", Repo.Tool("pdfimages -list", output));

        ex.languagesList = "eng+deu";
        // The same options with a two-language list give INVARG.
        Assert.Equal(Ocr.OCR_ERR_INVARG, Ocr.OCR_MakeSearchableEx(pdf, ref ex, IntPtr.Zero));
    }

    [Fact]
    public void GetTextJoinsTheListedPagesWithTheDelimiter()
    {
        string text;
        // Page text follows the list's order (page 1, then page 0) with the delimiter between
        // pages, so the second page's phrase comes before it.
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_GetText(pdf, ref options, out text, Pages(1, 0), "<page>"));
        int delimiter = text.IndexOf("<page>");
        Assert.True(text.IndexOf("liquor jugs") < delimiter && delimiter < text.IndexOf("lazy dog"), text);

        // With no list and no delimiter, pages come in document order with nothing between them.
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_GetText(pdf, ref options, out text, IntPtr.Zero, null));
        Assert.DoesNotContain("<page>", text);
        Assert.True(text.IndexOf("lazy dog") < text.IndexOf("liquor jugs"), text);

        options.ImageFlags |= (uint)Ocr.OCR_ImageProcessingFlags.OCR_Text_PlaceByLines;
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_GetText(pdf, ref options, out text, Pages(1), null));
        // With PlaceByLines, each recognised line ends in "\n", including the last.
        Assert.Equal("Second Page\nPack my box with five dozen liquor jugs.\nEvery word on this page was printed as an image.\nPage two of two.\n", text);

        // Index 2 is past the two pages.
        Assert.Equal(Ocr.OCR_ERR_WRONGPAGENUMBER, Ocr.OCR_GetText(pdf, ref options, out text, Pages(2), null));
        Ocr.PXO_Options german = options;
        german.lang = Ocr.PXO_Language.PXO_German;
        // INVARG leaves text null.
        Assert.Equal(Ocr.OCR_ERR_INVARG, Ocr.OCR_GetText(pdf, ref german, out text, IntPtr.Zero, null));
        Assert.Null(text);
    }

    [Fact]
    public void GetFieldReadsTheRectangleFromEitherOrigin()
    {
        string text;
        // Title is measured from the bottom; fromTop is the same box measured from the top, using
        // 92 and 132, and both read the title.
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_GetField(pdf, ref options, out text, Title, (uint)Ocr.PXO_FieldInputFlags.PXO_Origin_BottomLeft));
        Assert.Equal("Searchable PDF Sample", text.Trim());
        Ocr.PXO_InputField fromTop = new Ocr.PXO_InputField { left = 60, top = 92, right = 300, bottom = 132 };
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_GetField(pdf, ref options, out text, fromTop, (uint)Ocr.PXO_FieldInputFlags.PXO_Origin_TopLeft));
        Assert.Equal("Searchable PDF Sample", text.Trim());
    }

    [Fact]
    public void GetFieldKeepsToThePage()
    {
        string text;
        Ocr.PXO_InputField field = Title;
        field.left = -100;
        // A box reaching off the left edge is read within the page with a warning; the title is
        // still returned.
        Assert.Equal(Ocr.OCR_WRN_FIELDBOUNDS, Ocr.OCR_GetField(pdf, ref options, out text, field, 0));
        Assert.Equal("Searchable PDF Sample", text.Trim());
        field.left = 700;
        field.right = 800;
        // A box lying wholly right of the 612 point width is an error.
        Assert.Equal(Ocr.OCR_ERR_FIELDBOUNDS, Ocr.OCR_GetField(pdf, ref options, out text, field, 0));
        field = Title;
        field.nPage = 2;
        Assert.Equal(Ocr.OCR_ERR_WRONGPAGENUMBER, Ocr.OCR_GetField(pdf, ref options, out text, field, 0));
        Ocr.PXO_InputField blank = new Ocr.PXO_InputField { left = 72, bottom = 72, right = 300, top = 144 };
        // A box near the bottom of the page holds no text, which is a warning with empty text
        // rather than an error.
        Assert.Equal(Ocr.OCR_WRN_NORESULTS, Ocr.OCR_GetField(pdf, ref options, out text, blank, 0));
        Assert.Equal("", text.Trim());
    }

    [Fact]
    public void TheImageFlagsFilterAndTurnThePage()
    {
        string text;
        // Adding the two filters still reads the title.
        options.ImageFlags |= (uint)(Ocr.OCR_ImageProcessingFlags.OCR_Image_EdgeRefine | Ocr.OCR_ImageProcessingFlags.OCR_Image_GaussianBlur);
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_GetField(pdf, ref options, out text, Title, 0));
        Assert.Equal("Searchable PDF Sample", text.Trim());

        // A fresh folder holding only eng.dat, without osd.dat; with FastAutorotate, the read
        // gives NOTROTATED yet still returns the title.
        string data = Path.GetDirectoryName(Repo.TempPath("eng.dat")) + "/";
        File.Copy(Repo.DataPath + "eng.dat", data + "eng.dat");
        options.DataPath = data;
        options.ImageFlags = (uint)(Ocr.OCR_ImageProcessingFlags.OCR_Image_FastAutorotate | Ocr.OCR_ImageProcessingFlags.OCR_Image_SuppressOutput);
        Assert.Equal(Ocr.OCR_WRN_NOTROTATED, Ocr.OCR_GetField(pdf, ref options, out text, Title, 0));
        Assert.Equal("Searchable PDF Sample", text.Trim());
        Directory.Delete(data, true);
    }

    [Fact]
    public void AutorotateTurnsATurnedPageUpright()
    {
        string text;
        // Loading into the same handle replaces the sample with a page printed turned.
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_LoadW(pdf, Path.Combine(Repo.Root, "tests", "turned_page.pdf")));
        options.RegionMode = Ocr.OCR_RegionMode.OCR_SingleColumn;
        // IS_DS_SUCCESSFUL accepts warnings as well as OCR_OK; without Autorotate, the phrase is
        // missing from the text.
        Assert.True(Ocr.IS_DS_SUCCESSFUL(Ocr.OCR_GetText(pdf, ref options, out text, IntPtr.Zero, null)));
        Assert.DoesNotContain("liquor jugs", text);
        options.ImageFlags |= (uint)Ocr.OCR_ImageProcessingFlags.OCR_Image_Autorotate;
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_GetText(pdf, ref options, out text, IntPtr.Zero, null));
        Assert.Contains("liquor jugs", text);
    }

    [Fact]
    public void AFieldsCharacterListsReplaceTheOptions()
    {
        string text;
        Ocr.PXO_Options digits = options;
        digits.whitelist = "0123456789";
        // With only digits allowed in the options, the title's letters are not read.
        Assert.True(Ocr.IS_DS_SUCCESSFUL(Ocr.OCR_GetField(pdf, ref digits, out text, Title, 0)));
        Assert.DoesNotContain("Sample", text);
        Ocr.PXO_InputField letters = Title;
        letters.whitelist = "SearchblePDFmp ";
        // The field's own list replaces the options' list: the title's letters plus a space give
        // the exact title.
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_GetField(pdf, ref digits, out text, letters, 0));
        Assert.Equal("Searchable PDF Sample", text.Trim());
    }

    [Fact]
    public void GetFieldsReadsEachFieldOnItsPage()
    {
        Ocr.PXO_InputField second = Title;
        second.nPage = 1;
        string text;
        // Each field is read on its own nPage, and the results are joined with "|" in array order.
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_GetFields(pdf, ref options, out text, Fields(Title, second), "|", 0));
        string[] parts = text.Split('|');
        Assert.Equal(new[] { "Searchable PDF Sample", "Second Page" }, Array.ConvertAll(parts, p => p.Trim()));
    }

    [Fact]
    public void TheCallbackFollowsEachStepAndStopsTheWork()
    {
        List<string> calls = new List<string>();
        // Each call is recorded as state:level:param; returning false at level 3 stops the work.
        Ocr.PXO_CALLBACK_FUNC callback = (int state, int level, ref int param) =>
        {
            calls.Add(state + ":" + level + ":" + param);
            return level != 3;
        };
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_SetCallback(pdf, callback, 42));
        options.ImageFlags |= (uint)Ocr.OCR_ImageProcessingFlags.OCR_Image_Autorotate;
        string text;
        Assert.Equal(Ocr.OCR_OK, Ocr.OCR_GetText(pdf, ref options, out text, Pages(1), null));
        // 42 comes back as param on every call; this run never reaches level 3, so it completes.
        Assert.Equal(new[] { "1:0:42", "2:5:42", "2:6:42", "2:7:42", "2:8:42", "3:8:42" }, calls);

        calls.Clear();
        Assert.Equal(Ocr.OCR_ERR_USER_BREAK, Ocr.OCR_MakeSearchable(pdf, ref options, IntPtr.Zero));
        // MakeSearchable reaches level 3, gets false, and stops with USER_BREAK, making no further
        // calls.
        Assert.Equal(new[] { "1:0:42", "2:1:42", "2:2:42", "2:3:42" }, calls);
        // Keeps the delegate reachable, so it is not collected while the native side may still
        // call it.
        GC.KeepAlive(callback);
    }

    [Fact]
    public void PageResultsHoldRegionsOfSymbolsInPixels()
    {
        IntPtr page;
        Ocr.OCR_RasterPageSettings settings;
        // At 150 DPI, the scale is 150 / 72 ≈ 2.083 pixels per point, so 612 × 792 points become
        // 1275 × 1650 pixels.
        Assert.Equal(Ocr.OCR_OK, Ocr.OCRp_Page(pdf, 0, ref options, out page, out settings));
        Assert.Equal(new object[] { 150, 150 / 72.0, 612.0, 792.0, 1275, 1650 },
            new object[] { settings.imgDPI, settings.scalefactor, settings.pdfwidth, settings.pdfheight, settings.imgwidth, settings.imgheight });
        string text;
        Assert.Equal(Ocr.OCR_OK, Ocr.OCRp_PageText(page, out text));
        Assert.Contains("quick brown fox", text);

        uint regions, symbols;
        IntPtr region;
        Ocr.OCR_SymbolBox symbol;
        Assert.Equal(Ocr.OCR_OK, Ocr.OCRp_RegionCountFromPage(page, out regions));
        Assert.InRange(regions, 2u, 10u);
        Assert.Equal(Ocr.OCR_OK, Ocr.OCRp_GetRegionFromPage(page, 0, out region));
        // An index equal to the count is out of range and gives INVARG.
        Assert.Equal(Ocr.OCR_ERR_INVARG, Ocr.OCRp_GetRegionFromPage(page, regions, out region));
        Assert.Equal(Ocr.OCR_OK, Ocr.OCRp_GetRegionFromPage(page, 0, out region));
        Assert.Equal(Ocr.OCR_OK, Ocr.OCRp_SymbolCountFromRegion(region, out symbols));
        // Region 0 is the title, and its symbols exclude spaces: "SearchablePDFSample" is 19.
        Assert.Equal((uint)"SearchablePDFSample".Length, symbols);
        Assert.Equal(Ocr.OCR_OK, Ocr.OCRp_GetSymbolFromRegion(region, 0, out symbol));
        Assert.Equal("S", symbol.wcSymbol);
        Assert.InRange(symbol.nConfidence, 50, 100);
        Assert.True(symbol.rcLineBound.left <= symbol.rcBound.left && symbol.rcBound.bottom <= symbol.rcLineBound.bottom);
        // A baseline about 250 pixels from the top is 250 / 2.083 ≈ 120 points down, or 792 − 120
        // = 672 from the bottom; this is the band the converted bottom is checked against.
        Assert.InRange(symbol.LineBaseline.Y1, 245, 255);

        double left, bottom, right, top;
        // The pixel box is converted back to points measured from the bottom left, using the
        // settings from the same raster.
        Assert.Equal(Ocr.OCR_OK, Ocr.OCRp_RasterRectToPDF(symbol.rcBound, settings, out left, out bottom, out right, out top));
        Assert.InRange(left, 70, 76);
        Assert.InRange(bottom, 668, 676);
        Assert.InRange(top - bottom, 10, 20);

        Assert.Equal(Ocr.OCR_OK, Ocr.OCRp_FreePage(ref page));
        Assert.Equal(IntPtr.Zero, page);
        // Freeing the page zeroes its handle by ref and makes its regions invalid, so they give
        // the pointer error.
        Assert.Equal(Ocr.OCR_ERR_POINTER, Ocr.OCRp_SymbolCountFromRegion(region, out symbols));
    }

    [Fact]
    public void FieldResultsHoldTheFieldsSymbols()
    {
        IntPtr page, region;
        Ocr.OCR_RasterPageSettings settings;
        uint regions, symbols;
        Ocr.PXO_InputField second = Title;
        second.nPage = 1;
        // The field is on the second page, so the result holds one region with the field's ten
        // letters.
        Assert.Equal(Ocr.OCR_OK, Ocr.OCRp_Field(pdf, second, ref options, out page, out settings));
        string text;
        Assert.Equal(Ocr.OCR_OK, Ocr.OCRp_PageText(page, out text));
        Assert.Equal("Second Page", text.Trim());
        Assert.Equal(Ocr.OCR_OK, Ocr.OCRp_RegionCountFromPage(page, out regions));
        Assert.Equal(1u, regions);
        Assert.Equal(Ocr.OCR_OK, Ocr.OCRp_GetRegionFromPage(page, 0, out region));
        Assert.Equal(Ocr.OCR_OK, Ocr.OCRp_SymbolCountFromRegion(region, out symbols));
        Assert.Equal((uint)"SecondPage".Length, symbols);
        Assert.Equal(Ocr.OCR_OK, Ocr.OCRp_FreePage(ref page));
    }
}
