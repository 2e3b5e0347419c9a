/*
 * Checks that both TORVOTRA_Funcs copies sort the same result codes into success and failure, and
 * that the language string tables have one entry per language, in enum order.
 */
using Xunit;
using Ocr = TORVOTRA.TORVOTRA_Funcs;
using Demo = OCRDemoVBNet.TORVOTRA_Funcs;

public class ResultCodeTests
{
    [Fact]
    public void BothCopiesSplitTheCodesByTheTopBit()
    {
        // Warning codes are listed with OCR_OK because both predicates must count them as
        // successes, not failures.
        int[] successes = { Ocr.OCR_OK, Ocr.OCR_WRN_USER_BREAK, Ocr.OCR_WRN_NOTLICENSED, Ocr.OCR_WRN_NORESULTS, Ocr.OCR_WRN_NOTROTATED, Ocr.OCR_WRN_FIELDBOUNDS };
        int[] failures = { Ocr.OCR_ERR_NOTIMPL, Ocr.OCR_ERR_INVARG, Ocr.OCR_ERR_MEMALLOC, Ocr.OCR_ERR_USER_BREAK, Ocr.OCR_ERR_DOCNOTREAD, Ocr.OCR_ERR_WRONGPAGENUMBER,
            Ocr.OCR_ERR_DOCHASNOPAGES, Ocr.OCR_ERR_NOTLICENSED, Ocr.OCR_ERR_INTERNAL, Ocr.OCR_ERR_POINTER, Ocr.OCR_ERR_FIELDBOUNDS };
        foreach (int code in successes)
        {
            // The hex string labels a failing assertion with the code that broke it.
            Assert.True(Ocr.IS_DS_SUCCESSFUL(code) && Demo.IS_DS_SUCCESSFUL(code), code.ToString("X"));
            Assert.False(Ocr.IS_DS_FAILED(code) || Demo.IS_DS_FAILED(code), code.ToString("X"));
        }
        foreach (int code in failures)
        {
            Assert.True(Ocr.IS_DS_FAILED(code) && Demo.IS_DS_FAILED(code), code.ToString("X"));
            Assert.False(Ocr.IS_DS_SUCCESSFUL(code) || Demo.IS_DS_SUCCESSFUL(code), code.ToString("X"));
        }
    }

    [Fact]
    public void TheLanguageTablesAreIndexedByTheLanguage()
    {
        // A PXO_Language cast to int indexes both tables, so the enum size and both table lengths
        // must all equal OCR_NUM_LANGUAGES.
        Assert.Equal(Ocr.OCR_NUM_LANGUAGES, (int)Ocr.PXO_Language.PXO_LanguageSize);
        Assert.Equal(Ocr.OCR_NUM_LANGUAGES, Ocr.OCR_LangArrayW.Length);
        Assert.Equal(Ocr.OCR_NUM_LANGUAGES, Ocr.OCR_LangFullArrayW.Length);
        // Spot checks of one entry per table confirm the order matches the enum, not just the
        // count.
        Assert.Equal("deu", Ocr.OCR_LangArrayW[(int)Ocr.PXO_Language.PXO_German]);
        Assert.Equal("arabic", Ocr.OCR_LangFullArrayW[(int)Ocr.PXO_Language.PXO_Arabic]);
        // Compares element by element, so both copies must list the same codes in the same order.
        Assert.Equal(Demo.OCR_LangArrayW, Ocr.OCR_LangArrayW);
    }
}
