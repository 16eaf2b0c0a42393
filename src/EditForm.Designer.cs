using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace editform
{
    partial class EditForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new ToolStripMenuItem();
            this.printToolStripMenuItem = new ToolStripMenuItem();
            this.dictationToolStripMenuItem = new ToolStripMenuItem();
            this.spellCheckToolStripMenuItem = new ToolStripMenuItem();
            this.richTextBox1 = new RichTextBox();
            this.spellMenu = new ContextMenuStrip(this.components);
            this.printDocument1 = new PrintDocument();
            this.SuspendLayout();
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.dictationToolStripMenuItem,
            this.spellCheckToolStripMenuItem});
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.printToolStripMenuItem});
            this.fileToolStripMenuItem.Text = "&File";
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += this.openToolStripMenuItem_Click;
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += this.saveToolStripMenuItem_Click;
            this.saveAsToolStripMenuItem.Text = "Save &As...";
            this.saveAsToolStripMenuItem.Click += this.saveAsToolStripMenuItem_Click;
            this.printToolStripMenuItem.Text = "&Print...";
            this.printToolStripMenuItem.Click += this.printToolStripMenuItem_Click;
            this.dictationToolStripMenuItem.Text = "&Dictation";
            this.dictationToolStripMenuItem.Click += this.dictationToolStripMenuItem_Click;
            this.spellCheckToolStripMenuItem.Text = "Spell &Check";
            this.spellCheckToolStripMenuItem.Click += this.spellCheckToolStripMenuItem_Click;
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.TextChanged += this.richTextBox1_TextChanged;
            this.printDocument1.BeginPrint += this.printDocument1_BeginPrint;
            this.printDocument1.PrintPage += this.printDocument1_PrintPage;
            this.ClientSize = new Size(695, 442);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.FormClosing += this.EditForm_FormClosing;
            this.Load += this.EditForm_Load;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        internal ToolStripMenuItem openToolStripMenuItem;
        internal ToolStripMenuItem saveToolStripMenuItem;
        internal ToolStripMenuItem saveAsToolStripMenuItem;
        internal ToolStripMenuItem printToolStripMenuItem;
        internal ToolStripMenuItem dictationToolStripMenuItem;
        internal ToolStripMenuItem spellCheckToolStripMenuItem;
        internal RichTextBox richTextBox1;
        internal ContextMenuStrip spellMenu;
        internal PrintDocument printDocument1;
    }
}
