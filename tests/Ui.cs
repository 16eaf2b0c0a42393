using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using editform;

namespace tests
{
    /// <summary>
    /// Drives the windows a test opens from a timer that ticks inside their message loops.
    /// </summary>
    static class Ui
    {
        public static editor Editor(string text) => new editor { AllowRtf = false, UseSaveFileDialogWhenClosing = false, Document = text };

        public static T Find<T>() where T : Form => Application.OpenForms.OfType<T>().LastOrDefault();

        public static bool Answer(string caption, string button)
        {
            Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Text == caption && !(f is EditForm));
            box?.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            return box != null;
        }

        /// <summary>Runs the action after this tick, as one that opens a modal window must.</summary>
        public static bool Later(Control c, Action action) => c.BeginInvoke(action) != null;

        public static bool Close(EditForm f) => Later(f, f.Close);

        public static bool Edit(editor ed, params Func<EditForm, bool>[] steps) =>
            Run(() => ed.DisplayEditForm(new Form()), steps.Select(s => (Func<bool>)(() => Find<EditForm>() != null && s(Find<EditForm>()))).ToArray());

        /// <summary>
        /// Calls show while a timer runs each step until it returns true, until the steps are done or no
        /// editor is open; true when all were done. On a failure, or after 30 s, the open windows are
        /// disposed and it is thrown here.
        /// </summary>
        public static bool Run(Action show, params Func<bool>[] steps)
        {
            Exception error = null;
            int next = 0;
            Stopwatch watch = Stopwatch.StartNew();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                try
                {
                    if (error == null && watch.Elapsed.TotalSeconds > 30)
                        throw new TimeoutException("Step " + next + " did not finish.");
                    if (error == null && steps[next]())
                        next++;
                }
                catch (Exception x)
                {
                    error = x;
                }
                Form open = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (error != null)
                    open?.Dispose();
                if (next == steps.Length || (error != null && open == null))
                    timer.Stop();
            };
            timer.Start();
            show();
            while (timer.Enabled && Find<EditForm>() != null)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            timer.Stop();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
            return next == steps.Length;
        }
    }
}
