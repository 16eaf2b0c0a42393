/*
 * Checks that an edit run with an owner returns the edited text and the window's final size. Also
 * checks that an editor shown with no owner is visible with its title and a default size, and that
 * the reported version matches the build.
 */
using System.Drawing;
using editform;
using Xunit;

namespace tests
{
    public class EditorTests
    {
        [Fact]
        public void ModalEditorReturnsEditedTextAndSize()
        {
            editor ed = Ui.Editor("abc");
            Size size = Size.Empty;
            Ui.Edit(ed, f =>
            {
                // The step runs inside the open editor's message loop, so the form can be read and
                // changed directly.
                Assert.Equal("abc", f.richTextBox1.Text);
                f.richTextBox1.Text = "edited";
                size = f.Size;
                return Ui.Close(f);
            });
            Assert.Equal("edited", ed.Document);
            // StartingWindowSize reports the size the window had when it closed.
            Assert.Equal(size, ed.StartingWindowSize);
        }

        [Fact]
        public void ModelessEditorOpensWithTitleAndDefaultSize()
        {
            editor ed = new editor { WindowTitle = "Notes", Document = "abc" };
            Ui.Run(() => ed.DisplayEditForm(), () =>
            {
                EditForm f = Ui.Find<EditForm>();
                Assert.True(f.Visible);
                Assert.Equal("Notes", f.Text);
                Assert.Equal(new Size(711, 481), f.Size);
                f.Close();
                return true;
            });
        }

        [Fact]
        public void GetVersionGivesTheBuildVersion()
        {
            Assert.Equal("1.0.0.0", new DLLInfo().GetVersion());
        }
    }
}
