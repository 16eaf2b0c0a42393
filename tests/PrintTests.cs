/*
 * Counts printed pages through a PreviewPrintController, which renders pages without a printer.
 * Also checks that Print opens the preview under UseAdvancedPrintForm and a dialog captioned Print
 * otherwise.
 */
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using editform;
using Xunit;

namespace tests
{
    public class PrintTests
    {
        static int Pages(int lines)
        {
            int pages = 0;
            // Five 15-character lines fit on one page; 300 are expected to need more.
            Ui.Edit(Ui.Editor(string.Join("\n", Enumerable.Repeat("A line to print", lines))), f =>
            {
                var preview = new PreviewPrintController();
                f.printDocument1.PrintController = preview;
                f.printDocument1.Print();
                pages = preview.GetPreviewPageInfo().Length;
                return Ui.Close(f);
            });
            return pages;
        }

        [Fact]
        public void LongDocumentsGoOnToMorePages()
        {
            Assert.Equal(1, Pages(5));
            Assert.True(Pages(300) > 1);
        }

        /// <summary>
        /// Deferred, since both print windows are modal and would block the step that opened them.
        /// </summary>
        static bool Print(EditForm f) => Ui.Later(f, f.printToolStripMenuItem.PerformClick);

        [Fact]
        public void PrintShowsThePreviewOrThePrintDialog()
        {
            editor ed = Ui.Editor("x");
            ed.UseAdvancedPrintForm = true;
            Assert.True(Ui.Edit(ed, Print, f => { Form p = Ui.Find<PrintPreviewDialog>(); p?.Close(); return p != null; }, Ui.Close));
            // Cancelling the dialog prints nothing and lets the editor close.
            Assert.True(Ui.Edit(Ui.Editor("x"), Print, f => Ui.Answer("Print", "Cancel"), Ui.Close));
        }
    }
}
