using System;
using System.Drawing;
using System.Windows.Forms;
using editform;

namespace example
{
    public class Program : Form
    {
        private readonly editor _editor = new editor();

        public Program(string[] args)
        {
            this.Text = "editform example";
            _editor.WindowTitle = "Example";
            _editor.Document = "Hello";
            if (args.Length > 0)
            {
                _editor.FileToOpen = args[0];
            }
            _editor.UseSpeechRecognition = true;
            _editor.UseSpellCheck = true;
            _editor.UseAdvancedPrintForm = true;

            Button edit = new Button { Text = "Edit", Location = new Point(12, 12) };
            edit.Click += (s, e) =>
            {
                _editor.DisplayEditForm(this);
                Console.WriteLine(_editor.Document);
                Console.WriteLine(_editor.StartingWindowSize);
            };
            Button open = new Button { Text = "Open", Location = new Point(100, 12) };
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
