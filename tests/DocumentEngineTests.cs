using Xunit;

/// <summary>
/// 001's declarations on the document engine's stand-in, along the path of 001's example.
/// </summary>
public class DocumentEngineTests
{
    [Fact]
    public void TheExampleWritesTwoPagesWithItsLineOfText()
    {
        string output = Repo.TempPath("example.pdf");
        JALVALORCoreAPIExample.Program.Main(new[] { output });
        Assert.Contains("Pages:           2", Repo.Tool("pdfinfo", output));
        Assert.Contains("Hello from the document engine", Repo.PdfText(output));
    }
}
