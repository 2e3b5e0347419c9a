using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// Where the sample and the data folder lie, and the poppler tools that read a PDF back.
/// </summary>
static class Repo
{
    public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
    public static readonly string SampleFiles = Path.Combine(Root, "OCRDemoVBNet", "SampleFiles");
    public static readonly string Sample = Path.Combine(SampleFiles, "sample_pages.pdf");
    public static readonly string DataPath = Path.Combine(SampleFiles, "ocrdats") + "/";

    static string FindRoot(string dir)
    {
        return File.Exists(Path.Combine(dir, "OCR.slnx")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/')));
    }

    public static string TempPath(string name)
    {
        string dir = Path.Combine(Path.GetTempPath(), "ocr-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return Path.Combine(dir, name);
    }

    /// <summary>
    /// What a poppler tool prints for the PDF, for example "pdfinfo" or "pdfimages -list".
    /// </summary>
    public static string Tool(string command, string pdf)
    {
        string[] words = command.Split(new[] { ' ' }, 2);
        string args = (words.Length > 1 ? words[1] + " " : "") + "\"" + pdf + "\"" + (command == "pdftotext" ? " -" : "");
        ProcessStartInfo start = new ProcessStartInfo(words[0], args)
        {
            RedirectStandardOutput = true,
            UseShellExecute = false
        };
        using (Process p = Process.Start(start))
        {
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    public static string PdfText(string pdf) { return Tool("pdftotext", pdf); }
}
