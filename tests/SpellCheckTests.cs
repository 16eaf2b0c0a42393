/*
 * Exercises spell check on short sentences. Choose runs the check, asserts which word was selected
 * and clicks the named suggestion, so two rounds fix "teh" and then "wrold", each search starting
 * after the last replacement. A text with no unknown word gets the completion message, which is
 * answered with OK.
 */
using System.Linq;
using System.Windows.Forms;
using editform;
using Xunit;

namespace tests
{
    public class SpellCheckTests
    {
        static editor Spelling(string text)
        {
            editor ed = Ui.Editor(text);
            ed.UseSpellCheck = true;
            return ed;
        }

        static bool Choose(EditForm f, string word, string suggestion)
        {
            f.spellCheckToolStripMenuItem.PerformClick();
            Assert.Equal(word, f.richTextBox1.SelectedText);
            f.spellMenu.Items.Cast<ToolStripItem>().First(i => i.Text == suggestion).PerformClick();
            return true;
        }

        [Fact]
        public void ChosenSuggestionsReplaceTheUnknownWords()
        {
            editor ed = Spelling("This is teh wrold");
            Ui.Edit(ed, f => Choose(f, "teh", "the"), f => Choose(f, "wrold", "world"), Ui.Close);
            Assert.Equal("This is the world", ed.Document);
        }

        [Fact]
        public void WithNoUnknownWordTheCheckReportsItIsComplete()
        {
            editor ed = Spelling("This is the world");
            // Deferred, because the completion message box is modal.
            Assert.True(Ui.Edit(ed, f => Ui.Later(f, f.spellCheckToolStripMenuItem.PerformClick), f => Ui.Answer("Spell Check", "OK"), Ui.Close));
            Assert.Equal("This is the world", ed.Document);
        }
    }
}
