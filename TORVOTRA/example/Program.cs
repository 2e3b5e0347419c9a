using System;
using TORVOTRA;

namespace TORVOTRAExample
{
    /// <summary>
    /// Loads a PDF, prints its page count and the text of each page, then makes it searchable and
    /// saves it. Arguments: source PDF, destination PDF, data folder with the tesseract data as
    /// &lt;code&gt;.dat; the defaults are the OCR program's sample, searchable.pdf and its data folder.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string source = args.Length > 0 ? args[0] : "OCRDemoVBNet/SampleFiles/sample_pages.pdf";
            string destination = args.Length > 1 ? args[1] : "searchable.pdf";
            string dataPath = args.Length > 2 ? args[2] : "OCRDemoVBNet/SampleFiles/ocrdats/";

            IntPtr pdf;
            if (!Succeeded("OCR_Init", TORVOTRA_Funcs.OCR_Init(out pdf, "", "")))
                return 1;
            bool done = Run(pdf, source, destination, dataPath);
            TORVOTRA_Funcs.OCR_Delete(pdf);
            TORVOTRA_Funcs.OCR_Finalize();
            return done ? 0 : 1;
        }

        private static bool Run(IntPtr pdf, string source, string destination, string dataPath)
        {
            if (!Succeeded("OCR_LoadW", TORVOTRA_Funcs.OCR_LoadW(pdf, source)))
                return false;
            uint pages;
            if (!Succeeded("OCR_GetNumInputPages", TORVOTRA_Funcs.OCR_GetNumInputPages(pdf, out pages)))
                return false;
            Console.WriteLine("Pages: " + pages);

            TORVOTRA_Funcs.PXO_Options options = new TORVOTRA_Funcs.PXO_Options
            {
                lang = TORVOTRA_Funcs.PXO_Language.PXO_English,
                SecondLanguage = TORVOTRA_Funcs.PXO_Language.PXO_English,
                RegionMode = TORVOTRA_Funcs.OCR_RegionMode.OCR_Auto,
                DataPath = dataPath,
                ImageFlags = (uint)TORVOTRA_Funcs.OCR_ImageProcessingFlags.OCR_Image_SuppressOutput,
                raster_dpi = 300
            };
            string text;
            if (!Succeeded("OCR_GetText", TORVOTRA_Funcs.OCR_GetText(pdf, ref options, out text, IntPtr.Zero, "\n--- next page ---\n")))
                return false;
            Console.WriteLine(text);

            if (!Succeeded("OCR_MakeSearchable", TORVOTRA_Funcs.OCR_MakeSearchable(pdf, ref options, IntPtr.Zero))
                || !Succeeded("OCR_SaveW", TORVOTRA_Funcs.OCR_SaveW(pdf, destination)))
                return false;
            Console.WriteLine("Saved: " + destination);
            return true;
        }

        // Prints the code of a call that fails.
        private static bool Succeeded(string call, int ret)
        {
            if (TORVOTRA_Funcs.IS_DS_FAILED(ret))
                Console.WriteLine("{0} failed: 0x{1:X8}", call, ret);
            return TORVOTRA_Funcs.IS_DS_SUCCESSFUL(ret);
        }
    }
}
