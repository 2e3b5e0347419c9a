/*
 * Drives the OCR program's window through its buttons, then checks what the window shows and the
 * PDF it writes. xUnit makes a new instance for each test, so each test gets its own run tree
 * under a temporary root. The tree has a bin folder to start from and a SampleFiles folder holding
 * the sample and the eng and osd data; Dispose removes it. WithForm runs the test body on its own
 * STA thread. Click presses a button while a timer answers the modal windows it opens, so a dialog
 * or message box can't block the test. The PDFs produced are read back through Repo's poppler
 * tools.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using OCRDemoVBNet;
using Xunit;
using Timer = System.Windows.Forms.Timer;

/// <summary>
/// The OCR program's window, opened from a run folder beside a SampleFiles folder that holds the
/// sample and the data, as the program starts from its bin folder. Needs a display (Xvfb) and
/// MONO_IOMAP=all for the form's Windows-style paths.
/// </summary>
public class FormTests : IDisposable
{
    /// <summary>
    /// Path.Combine with an empty name gives the folder itself, so root is a fresh, unique, empty
    /// directory for this test.
    /// </summary>
    private readonly string root = Repo.TempPath("");
    private readonly string samples;
    private readonly string output;

    public FormTests()
    {
        // The form finds its default paths from root/bin, which WithForm makes current, and
        // expects SampleFiles as a sibling of bin; the first test checks the exact defaults.
        samples = Path.Combine(root, "SampleFiles");
        output = Path.Combine(samples, "output.pdf");
        Directory.CreateDirectory(Path.Combine(root, "bin"));
        Directory.CreateDirectory(Path.Combine(samples, "ocrdats"));
        File.Copy(Repo.Sample, Path.Combine(samples, "sample_pages.pdf"));
        // Only eng.dat and osd.dat are copied, so any language that needs another data file fails,
        // as the french test relies on.
        foreach (string data in new[] { "eng.dat", "osd.dat" })
            File.Copy(Repo.DataPath + data, Path.Combine(samples, "ocrdats", data));
    }

    public void Dispose()
    {
        // The recursive delete also removes the output and anything a test moved inside root.
        Directory.Delete(root, true);
    }

    /// <summary>
    /// WinForms windows and their dialogs need a single-threaded apartment, so the body runs on a
    /// new STA thread and the caller blocks on Join.
    /// </summary>
    private void WithForm(Action<Form1> test)
    {
        string directory = Environment.CurrentDirectory;
        // failure is written only by the UI thread and read only after Join returns, so no lock is
        // needed.
        Exception failure = null;
        Thread ui = new Thread(() =>
        {
            try
            {
                // The working directory belongs to the whole process and must be set before new
                // Form1(), because the constructor resolves the default paths from it.
                Environment.CurrentDirectory = Path.Combine(root, "bin");
                using (Form1 form = new Form1())
                {
                    form.Show();
                    test(form);
                }
            }
            catch (Exception e)
            {
                // Catching the exception here keeps it from ending the process as an unhandled
                // thread exception; the caller rethrows it.
                failure = e;
            }
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        ui.Join();
        // The directory is restored whether or not the body failed, because the catch swallows the
        // exception before this line.
        Environment.CurrentDirectory = directory;
        if (failure != null)
            ExceptionDispatchInfo.Capture(failure).Throw();
    }

    private static T Get<T>(Form form, string name) where T : Control
    {
        // The string indexer searches only the form's direct children; a missing or nested name
        // gives null, and the test then fails on first use.
        return (T)form.Controls[name];
    }

    /// <summary>
    /// Clicks the button while a timer answers each modal window that it opens (a message box is
    /// closed); gives what each one said. A window that can't be answered is closed unanswered.
    /// </summary>
    private static List<string> Click(Form form, string button, Func<Form, string> answer = null)
    {
        // Each entry is one answered window, in the order the timer found it, so an empty list
        // means the click opened no modal window.
        List<string> said = new List<string>();
        using (Timer timer = new Timer { Interval = 100 })
        {
            // The timer belongs to the UI thread and ticks only while that thread pumps messages;
            // a modal window runs its own loop, so ticks arrive while PerformClick is still
            // blocked inside the handler.
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot first, because closing a window changes
                // Application.OpenForms during the loop.
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    try
                    {
                        // Without an answer, every modal window is treated as a message box.
                        said.Add((answer ?? CloseMessageBox)(modal));
                    }
                    catch (Exception failure)
                    {
                        said.Add("unanswered: " + failure.Message);
                        // Closing the window anyway lets its loop end and PerformClick return, so
                        // a failed answer can't hang the test.
                        modal.Close();
                    }
                }
            };
            timer.Start();
            Get<Button>(form, button).PerformClick();
        }
        return said;
    }

    private static string CloseMessageBox(Form box)
    {
        // The message comes from a private field, msgbox_text; if the form lacks it, GetField
        // gives null, GetValue throws, and Click records the window as unanswered.
        object text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        box.Close();
        // This gives "caption: message", for example "Language File Missing: Error: …/fra.dat does
        // not exist.".
        return box.Text + ": " + text;
    }

    /// <summary>
    /// Answers a file dialog as a user does: types the path as the file name and presses its button.
    /// </summary>
    private static Func<Form, string> ChooseFile(string path)
    {
        return dialog =>
        {
            // The exact-type and DropDown checks pick the editable file-name box and skip any
            // derived or drop-down-list combo boxes.
            dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            // Matching "Open" or "Save" lets one answer serve both the open and the save dialog;
            // the title returned is "Open" or "Save As" in the browse test.
            dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            return dialog.Text;
        };
    }

    /// <summary>
    /// Answers the folder dialog as a user does: opens My Computer's folders down to the path,
    /// selects it and presses OK.
    /// </summary>
    private static Func<Form, string> ChooseFolder(string path)
    {
        return dialog =>
        {
            TreeView tree = dialog.Controls.OfType<TreeView>().First();
            TreeNode node = tree.Nodes[0];
            foreach (string tag in new[] { "MyComputer://", "/" })
            {
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().First(n => Equals(n.Tag, tag));
            }
            // Splitting an absolute path such as "/tmp/x/chosen" yields an empty first segment,
            // which is skipped, then "tmp", "x" and "chosen", each matched by node text.
            foreach (string folder in path.Split('/').Where(f => f != ""))
            {
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().First(n => n.Text == folder);
            }
            tree.SelectedNode = node;
            dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            return dialog.Text;
        };
    }

    [Fact]
    public void TheWindowOpensWithTheLanguagesTheDpiAndTheDefaultPaths()
    {
        WithForm(form =>
        {
            ListBox languages = Get<ListBox>(form, "lbLanguages");
            // The list holds 37 languages and english is preselected.
            Assert.Equal(37, languages.Items.Count);
            Assert.Equal("english", languages.SelectedItem);
            Assert.Equal("300", Get<ComboBox>(form, "cbDPI").Text);
            Assert.Equal(Path.Combine(samples, "ocrdats") + "/", Get<TextBox>(form, "tbDataPath").Text);
            Assert.Equal(Path.Combine(samples, "sample_pages.pdf"), Get<TextBox>(form, "tbSourcePath").Text);
            Assert.Equal(output, Get<TextBox>(form, "tbDestinationPath").Text);
        });
    }

    [Fact]
    public void StartMakesTheSourceSearchableAndShowsEachStage()
    {
        WithForm(form =>
        {
            TextBox status = Get<TextBox>(form, "tbStatus");
            List<string> stages = new List<string>();
            status.TextChanged += (s, e) => stages.Add(status.Text);
            // No answered window means the run raised no message box.
            Assert.Empty(Click(form, "btStart"));

            string[] steps = { "Rasterizing", "Auto-rotating", "Running OCR", "Placing results" };
            // For the two-page sample, the expected stages are the start line, the four steps for
            // page 0, the four for page 1 and the finish line, ten entries in all; Take leaves out
            // the final value, which is the saved-file message checked on its own.
            IEnumerable<string> expected = new[] { "Starting OCR...: page 0" }
                .Concat(steps.Select(s => s + ": page 0")).Concat(steps.Select(s => s + ": page 1"))
                .Concat(new[] { "Finished.: page 1" });
            Assert.Equal(expected, stages.Take(stages.Count - 1));
            Assert.Equal("File saved to: " + output + " (OCR_MakeSearchable returned: 0)", status.Text);
            string text = Repo.PdfText(output);
            Assert.Contains("quick brown fox", text);
            Assert.Contains("liquor jugs", text);
        });
    }

    [Fact]
    public void StartWithoutTheLanguagesDataOnlySaysSo()
    {
        WithForm(form =>
        {
            Get<ListBox>(form, "lbLanguages").SelectedItem = "french";
            // Selecting french needs fra.dat, which is absent, so Start must only report that; the
            // status stays empty and no output is written.
            Assert.Equal(new[] { "Language File Missing: Error: " + Path.Combine(samples, "ocrdats") + "/fra.dat does not exist." },
                Click(form, "btStart"));
            Assert.Equal("", Get<TextBox>(form, "tbStatus").Text);
            Assert.False(File.Exists(output));
        });
    }

    [Fact]
    public void ErrorCodesListsTheLibrarysReturnCodes()
    {
        WithForm(form =>
        {
            // Assert.Single both requires exactly one window and returns its text, which holds the
            // table of codes.
            string said = Assert.Single(Click(form, "btErrorCodes"));
            Assert.Contains("OCR return codes", said);
            Assert.Contains("820A271B   OCR_ERR_FIELDBOUNDS", said);
        });
    }

    [Fact]
    public void TheBrowseButtonsChooseWhatStartUses()
    {
        string data = Path.Combine(samples, "ocrdats", "chosen");
        Directory.CreateDirectory(data);
        // The data is moved into a subfolder and the sample out of SampleFiles, so the defaults
        // point at nothing usable and Start succeeds only with the three browsed choices.
        foreach (string file in Directory.GetFiles(Path.Combine(samples, "ocrdats")))
            File.Move(file, Path.Combine(data, Path.GetFileName(file)));
        string source = Path.Combine(root, "other.pdf");
        File.Move(Path.Combine(samples, "sample_pages.pdf"), source);
        string destination = Path.Combine(root, "chosen.pdf");
        WithForm(form =>
        {
            Assert.Equal(new[] { "Browse For Folder" }, Click(form, "btBrowseData", ChooseFolder(data)));
            Assert.Equal(new[] { "Open" }, Click(form, "btBrowseSource", ChooseFile(source)));
            Assert.Equal(new[] { "Save As" }, Click(form, "btBrowseDestination", ChooseFile(destination)));
            // The C# literal "\\\\" is two backslashes, so the chosen folder is shown with two
            // backslashes appended; the class comment's MONO_IOMAP setting covers such
            // Windows-style paths.
            Assert.Equal(data + "\\\\", Get<TextBox>(form, "tbDataPath").Text);
            Assert.Equal(source, Get<TextBox>(form, "tbSourcePath").Text);
            Assert.Equal(destination, Get<TextBox>(form, "tbDestinationPath").Text);

            Assert.Empty(Click(form, "btStart"));
            Assert.Contains("liquor jugs", Repo.PdfText(destination));
        });
    }

    [Fact]
    public void TheDpiChosenIsWhatStartRasterizesAt()
    {
        WithForm(form =>
        {
            Get<ComboBox>(form, "cbDPI").SelectedItem = "100";
            Assert.Empty(Click(form, "btStart"));
            // At 100 DPI, a 612 × 792 point page (8.5 × 11 in) rasterizes to 850 × 1100 pixels,
            // and pdfimages -list prints these as its width and height columns.
            Assert.Contains(" 850  1100 ", Repo.Tool("pdfimages -list", output));
        });
    }

    [Fact]
    public void CancelClosesAnIdleWindow()
    {
        WithForm(form =>
        {
            // Any windows answered are ignored here; only the hidden form matters.
            Click(form, "btCancel");
            Assert.False(form.Visible);
        });
    }

    [Fact]
    public void CancelDuringARunStopsIt()
    {
        WithForm(form =>
        {
            Button start = Get<Button>(form, "btStart");
            List<string> said;
            // The user's click waits in the window's queue until the run lets it in.
            using (Timer user = new Timer { Interval = 50 })
            {
                // Start being disabled shows a run is in progress; the timer stops itself before
                // clicking so Cancel is pressed only once.
                user.Tick += (s, e) =>
                {
                    if (start.Enabled) return;
                    user.Stop();
                    Get<Button>(form, "btCancel").PerformClick();
                };
                user.Start();
                said = Click(form, "btStart");
            }
            // Don't rely on the code's value; the test only requires one message carrying it,
            // Start enabled again, the window still open and no file written.
            Assert.Contains("Error code: C20A01F4", Assert.Single(said));
            Assert.True(start.Enabled);
            Assert.True(form.Visible);
            Assert.False(File.Exists(output));
        });
    }
}
