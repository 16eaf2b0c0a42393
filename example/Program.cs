/*
 * Shows a window with two buttons that open the editform editor. Edit reuses one configured
 * editor, which is given the first command-line argument as its start file, and prints that
 * editor's document and window size once DisplayEditForm returns. Open builds a new editor on each
 * click and shows it with no owner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using editform;

namespace example
{
    public class Program : Form
    {
        private readonly editor _editor = new editor { WindowTitle = "Example", Document = "Hello", UseSpeechRecognition = true, UseSpellCheck = true, UseAdvancedPrintForm = true };

        public Program(string[] args)
        {
            this.Text = "editform example";
            if (args.Length > 0)
            {
                _editor.FileToOpen = args[0];
            }

            Button edit = new Button { Text = "Edit", Location = new Point(12, 12) };
            edit.Click += (s, e) =>
            {
                _editor.DisplayEditForm(this);
                Console.WriteLine(_editor.Document);
                Console.WriteLine(_editor.StartingWindowSize);
            };
            Button open = new Button { Text = "Open", Location = new Point(100, 12) };
            // A fresh editor each time, so nothing edited there reaches _editor or the console.
            open.Click += (s, e) => new editor { WindowTitle = "Example", Document = "Hello" }.DisplayEditForm();
            this.Controls.Add(edit);
            this.Controls.Add(open);
        }

        [STAThread]
        public static void Main(string[] args)
        {
            Application.Run(new Program(args));
        }
    }
}
