/*
 * Edits text in a RichTextBox. Its feature switches are write-only properties that must be set
 * before the form loads, because Load reads them to show or hide the file, dictation and spell
 * check items and to open the start file. TextChanged marks the text as changed. LoadDocument and
 * SaveDocument clear that mark and record the current file, which Save reuses and FormClosing
 * checks before it offers to save. Printing walks the plain text page by page from _printposition.
 * Dictation and spell check both write through the box's selection, so their words land at the
 * caret.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WeCantSpell.Hunspell;

namespace editform
{
    public partial class EditForm : Form
    {
        /// <summary>
        /// Feature switches are false until their setters run. They are read when the form loads,
        /// prints or closes, and when text or files are read or written.
        /// </summary>
        private bool _allowdiscaccess;
        private bool _allowrtf;
        private bool _saveonclosedialog;
        private bool _advancedprint;
        private bool _enablespeech;
        private bool _enablespellcheck;

        /// <summary>The file Save writes to: the start file, or the last one opened or saved.</summary>
        private string _currentfile = string.Empty;
        /// <summary>
        /// Any text change sets this, including text given through DocumentText before the form
        /// loads; that is why Load clears it last.
        /// </summary>
        private bool _changed;
        /// <summary>Where in the text the next printed page starts.</summary>
        private int _printposition;
        /// <summary>
        /// Loaded on the first spell check and then kept. It stays null while the dictionary file
        /// is missing, so each later click tries again.
        /// </summary>
        private WordList _dictionary;

        public EditForm()
        {
            InitializeComponent();
            // Mono's RichTextBox drops the formatting of rich text set before its handle exists.
            IntPtr handle = richTextBox1.Handle;
        }

        public string Title { set { this.Text = value; } }

        /// <summary>
        /// This is the whole window size, borders included, not the client area.
        /// </summary>
        public Size StartSize { set { this.Size = value; } }

        public Font StartFont { set { richTextBox1.Font = value; } }

        /// <summary>The document as RTF when AllowRtf is true, else as plain text. Set AllowRtf first.</summary>
        public string DocumentText
        {
            // With AllowRtf the getter always returns RTF markup, even for text that went in as
            // plain text.
            get { return _allowrtf ? richTextBox1.Rtf : richTextBox1.Text; }
            set
            {
                // Without AllowRtf, or when the value lacks the RTF header, the value goes in
                // literally. Passing "{\rtf1 {\b x}}" then shows the braces as text, and the
                // getter returns it unchanged.
                if (_allowrtf && value.StartsWith(@"{\rtf"))
                {
                    richTextBox1.Rtf = value;
                }
                else
                {
                    richTextBox1.Text = value;
                }
            }
        }

        public bool AllowDiscAccess { set { _allowdiscaccess = value; } }

        public bool AllowRtf { set { _allowrtf = value; } }

        public string StartFileName { set { _currentfile = value; } }

        public bool SaveOnCloseDialog { set { _saveonclosedialog = value; } }

        public bool AdvancedPrint { set { _advancedprint = value; } }

        public bool EnableSpeech { set { _enablespeech = value; } }

        public bool EnableSpellCheck { set { _enablespellcheck = value; } }

        private void EditForm_Load(object sender, EventArgs e)
        {
            // Available removes an item from the menu altogether rather than greying it out.
            openToolStripMenuItem.Available = _allowdiscaccess;
            saveToolStripMenuItem.Available = _allowdiscaccess;
            saveAsToolStripMenuItem.Available = _allowdiscaccess;
            dictationToolStripMenuItem.Available = _enablespeech;
            spellCheckToolStripMenuItem.Available = _enablespellcheck;

            // File.Exists is false for the empty default, so with no start file the text set
            // through DocumentText stays.
            if (File.Exists(_currentfile))
            {
                LoadDocument(_currentfile);
            }
            _changed = false;
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            _changed = true;
        }

        private string FileFilter()
        {
            // Rich Text comes first, so it is the dialogs' initial type when RTF is allowed.
            return _allowrtf ? "Rich Text (*.rtf)|*.rtf|Text (*.txt)|*.txt" : "Text (*.txt)|*.txt";
        }

        /// <summary>A .rtf file is rich text when AllowRtf is true; every other file is plain text.</summary>
        private RichTextBoxStreamType FileType(string file)
        {
            // Under AllowRtf, "a.RTF" loads as rich text. "a.txt", or any file when RTF is off,
            // loads as plain text, so an .rtf file then shows its markup.
            bool rtf = _allowrtf && Path.GetExtension(file).Equals(".rtf", StringComparison.OrdinalIgnoreCase);
            return rtf ? RichTextBoxStreamType.RichText : RichTextBoxStreamType.PlainText;
        }

        private void LoadDocument(string file)
        {
            // If LoadFile throws, the exception leaves before _currentfile and _changed are
            // touched; SaveDocument behaves the same way.
            richTextBox1.LoadFile(file, FileType(file));
            _currentfile = file;
            _changed = false;
        }

        private void SaveDocument(string file)
        {
            richTextBox1.SaveFile(file, FileType(file));
            _currentfile = file;
            _changed = false;
        }

        /// <summary>Returns false when the user cancels the Save dialog.</summary>
        private bool SaveAs()
        {
            using (SaveFileDialog d = new SaveFileDialog())
            {
                d.Filter = FileFilter();
                if (d.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                SaveDocument(d.FileName);
                return true;
            }
        }

        private bool Save()
        {
            // An empty name means no file was given, opened or saved yet, so Save falls back to
            // the dialog.
            if (_currentfile.Length == 0)
            {
                return SaveAs();
            }
            SaveDocument(_currentfile);
            return true;
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog d = new OpenFileDialog())
            {
                d.Filter = FileFilter();
                if (d.ShowDialog(this) == DialogResult.OK)
                {
                    LoadDocument(d.FileName);
                }
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveAs();
        }

        private void EditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks only when saving on close was requested, files may be written, and the text
            // changed since the last load or save.
            if (!_saveonclosedialog || !_allowdiscaccess || !_changed)
            {
                return;
            }
            DialogResult r = MessageBox.Show(this, "Save the changes to the document?", this.Text, MessageBoxButtons.YesNoCancel);
            // Cancel keeps the form open. So does Yes when the user then cancels the Save As
            // dialog. No closes without saving.
            e.Cancel = r == DialogResult.Cancel || (r == DialogResult.Yes && !Save());
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_advancedprint)
            {
                using (PrintPreviewDialog d = new PrintPreviewDialog())
                {
                    d.Document = printDocument1;
                    // Mono's preview gives its Print button (first on its ToolBar) no effect and leaves
                    // the document on its preview controller.
                    foreach (ToolBar bar in d.Controls.OfType<ToolBar>())
                    {
                        bar.ButtonClick += (o, a) =>
                        {
                            if (a.Button == bar.Buttons[0])
                            {
                                // A fresh controller on each click sends the pages to the printer
                                // instead of into another preview.
                                printDocument1.PrintController = new StandardPrintController();
                                printDocument1.Print();
                            }
                        };
                    }
                    d.ShowDialog(this);
                }
            }
            else
            {
                using (PrintDialog d = new PrintDialog())
                {
                    d.Document = printDocument1;
                    if (d.ShowDialog(this) == DialogResult.OK)
                    {
                        printDocument1.Print();
                    }
                }
            }
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // Each print run, whether previewed or printed, restarts at the first character.
            // Without this, a second run would begin where the last one ended.
            _printposition = 0;
        }

        /// <summary>Draws the whole lines of the rest of the text that fit within the margins.</summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // With LineLimit, chars counts only whole lines that fit the margins. Five lines of "A
            // line to print" joined by "\n" make 79 characters, which all fit, so the position
            // reaches 79 and HasMorePages is false. An empty text gives one blank page.
            string rest = richTextBox1.Text.Substring(_printposition);
            StringFormat format = new StringFormat(StringFormatFlags.LineLimit);
            int chars, lines;
            e.Graphics.MeasureString(rest, richTextBox1.Font, e.MarginBounds.Size, format, out chars, out lines);
            e.Graphics.DrawString(rest, richTextBox1.Font, Brushes.Black, e.MarginBounds, format);
            _printposition += chars;
            e.HasMorePages = _printposition < richTextBox1.Text.Length;
        }

        private void dictationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // InsertPhrase is passed as the InsertChar callback, and ShowDialog blocks until the
            // dialog closes.
            using (DictationForm d = new DictationForm(new InsertChar(InsertPhrase)))
            {
                d.ShowDialog(this);
            }
        }

        /// <summary>Puts a recognised phrase at the caret, in place of any selection, with a space after it.</summary>
        private void InsertPhrase(string s)
        {
            // The caret ends after each insert. Starting at 1 in "[]", the phrases "one" and "two"
            // give "[one two ]".
            richTextBox1.SelectedText = s + " ";
        }

        /// <summary>Selects the next unknown word after the caret and offers the dictionary's suggestions at it.</summary>
        private void spellCheckToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_dictionary == null)
            {
                string file = Path.Combine(Path.GetDirectoryName(typeof(EditForm).Assembly.Location), "en_US.dic");
                if (!File.Exists(file))
                {
                    MessageBox.Show(this, "The dictionary " + file + " is missing.", "Spell Check");
                    return;
                }
                _dictionary = WordList.CreateFromFiles(file);
            }

            // The search starts after the selection, so a word the user skips stays selected and
            // the next click moves past it. A word is letters joined by inner apostrophes: "don't"
            // is one match.
            Match m = new Regex(@"\p{L}+('\p{L}+)*").Match(richTextBox1.Text, richTextBox1.SelectionStart + richTextBox1.SelectionLength);
            // Known words are skipped. In "This is teh wrold" the search stops at "teh".
            while (m.Success && _dictionary.Check(m.Value))
            {
                m = m.NextMatch();
            }
            if (!m.Success)
            {
                MessageBox.Show(this, "The spell check is complete.", "Spell Check");
                return;
            }

            // The selection is what suggestion_Click replaces.
            richTextBox1.Select(m.Index, m.Length);
            spellMenu.Items.Clear();
            foreach (string suggestion in _dictionary.Suggest(m.Value))
            {
                spellMenu.Items.Add(suggestion, null, suggestion_Click);
            }
            Point p = richTextBox1.GetPositionFromCharIndex(m.Index);
            // Puts the menu one line-height below the top of the word.
            p.Y += richTextBox1.Font.Height;
            spellMenu.Show(richTextBox1, p);
        }

        private void suggestion_Click(object sender, EventArgs e)
        {
            // Replaces whatever is selected when the item is clicked, which is normally the word
            // the check selected.
            richTextBox1.SelectedText = ((ToolStripItem)sender).Text;
        }
    }
}
