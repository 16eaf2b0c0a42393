/*
 * Tests opening, saving and the save-on-close prompt with files in the temp folder. Each test
 * writes a file, gives it to the editor as FileToOpen, and drives the form through Ui.Edit steps.
 */
using System.IO;
using editform;
using Xunit;

namespace tests
{
    public class FileTests
    {
        static string Temp(string name) => Path.Combine(Path.GetTempPath(), name);

        static editor Editing(string file, string text)
        {
            File.WriteAllText(Temp(file), text);
            editor ed = Ui.Editor("");
            ed.FileToOpen = Temp(file);
            return ed;
        }

        [Fact]
        public void StartFileOpensAndSaveWritesIt()
        {
            editor ed = Editing("start.txt", "from file");
            Ui.Edit(ed, f =>
            {
                Assert.Equal("from file", f.richTextBox1.Text);
                f.richTextBox1.Text = "changed";
                // The start file is the current file, so Save writes it without a dialog.
                f.saveToolStripMenuItem.PerformClick();
                return Ui.Close(f);
            });
            Assert.Equal("changed", File.ReadAllText(Temp("start.txt")));
            Assert.Equal("changed", ed.Document);
        }

        [Fact]
        public void RtfKeepsItsBoldOnlyWhenRtfIsAllowed()
        {
            // First run, RTF off: the .rtf file loads as plain text, so Document is the markup
            // verbatim. Second run: it is parsed, and Document comes back as RTF holding \b. Third
            // run, no file: that RTF Document is parsed again, keeping the bold.
            editor ed = Editing("bold.rtf", @"{\rtf1\ansi {\b bold} text}");
            Ui.Edit(ed, Ui.Close);
            Assert.Equal(@"{\rtf1\ansi {\b bold} text}", ed.Document);
            ed.AllowRtf = true;
            Ui.Edit(ed, Ui.Close);
            Assert.Contains(@"\b bold", ed.Document);
            ed.FileToOpen = "";
            Ui.Edit(ed, Ui.Close);
            Assert.Contains(@"\b bold", ed.Document);
        }

        [Fact]
        public void NoDiscAccessLeavesNoFileCommands()
        {
            editor ed = Ui.Editor("x");
            ed.AllowDiscAccess = false;
            Ui.Edit(ed, f => !(f.openToolStripMenuItem.Available || f.saveToolStripMenuItem.Available || f.saveAsToolStripMenuItem.Available) && Ui.Close(f));
        }

        [Fact]
        public void ClosingAsksToSaveOnlyAChangedDocument()
        {
            editor ed = Editing("asked.txt", "kept");
            ed.UseSaveFileDialogWhenClosing = true;
            ed.WindowTitle = "Asked";
            // The change makes closing ask, and "No" leaves the file as written. Edit is true
            // because every step ran.
            Assert.True(Ui.Edit(ed, f => (f.richTextBox1.Text = "changed") != null && Ui.Close(f), f => Ui.Answer("Asked", "No")));
            Assert.Equal("kept", File.ReadAllText(Temp("asked.txt")));
            // Unchanged text closes with no question, so the editor is gone before the Answer
            // step, and Edit returns false.
            Assert.False(Ui.Edit(ed, Ui.Close, f => Ui.Answer("Asked", "No")));
        }
    }
}
