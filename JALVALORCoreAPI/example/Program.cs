using System;
using JALVALORCoreAPI;

namespace JALVALORCoreAPIExample
{
    /// <summary>
    /// Makes a document of two letter-size pages, draws a filled rectangle and a line of text on
    /// the first one, and writes it to the path given on the command line (sample.pdf otherwise).
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : "sample.pdf";
            IPXC_Inst inst = new PXC_Inst();
            inst.Init(null);
            IPXC_Document doc = inst.NewDocument();

            PXC_Rect mediaBox = new PXC_Rect { left = 0, bottom = 0, right = 612, top = 792 };
            IPXC_UndoRedoData undo;
            doc.Pages.AddEmptyPages(0, 2, ref mediaBox, null, out undo);

            IPXC_ContentCreator creator = doc.CreateContentCreator();
            creator.SetFillColorRGB(0xC0C0C0);
            creator.Rect(72, 600, 540, 720);
            creator.FillPath(false, false, PXC_FillRule.FillRule_Winding);
            creator.SetFillColorRGB(0x000000);
            creator.SetFont(doc.CreateNewFont("Helvetica", 0, 400));
            creator.SetFontSize(24);
            creator.ShowTextLine(90, 650, "Hello from the document engine");
            doc.Pages[0].PlaceContent(creator.Detach());

            doc.WriteToFile(path);
            Console.WriteLine("Pages: " + doc.Pages.Count);
            Console.WriteLine("Written to " + path);
            doc.Close();
            inst.Finalize();
        }
    }
}
