/*
 * Tests dictation by writing phrases to a temporary file named in SPEECH_INPUT_FILE, the speech
 * engine's input, then driving the editor and its dictation dialog through timed steps. With no
 * phrases, Dictating removes the variable, so no input device is found.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using editform;
using Xunit;

namespace tests
{
    public class DictationTests
    {
        /// <summary>With no lines, no microphone.</summary>
        static editor Dictating(string text, params string[] lines)
        {
            string file = lines.Length == 0 ? null : Path.GetTempFileName();
            if (file != null)
                File.WriteAllLines(file, lines);
            Environment.SetEnvironmentVariable("SPEECH_INPUT_FILE", file);
            editor ed = Ui.Editor(text);
            ed.UseSpeechRecognition = true;
            return ed;
        }

        /// <summary>
        /// Returns true at once; the dialog opens on a later message.
        /// </summary>
        static bool Open(EditForm f) => Ui.Later(f, f.dictationToolStripMenuItem.PerformClick);

        /// <summary>
        /// Null while no DictationForm is open. The search covers nested controls, and [0] throws
        /// if the form has no control of that name.
        /// </summary>
        static Control Part(string name) => Ui.Find<DictationForm>()?.Controls.Find(name, true)[0];

        /// <summary>
        /// While the dialog is open, this clicks its Close button and returns false so the step
        /// repeats; the editor is closed on a later tick.
        /// </summary>
        static bool Close(EditForm f)
        {
            if (Part("btnClose") == null)
                return Ui.Close(f);
            ((Button)Part("btnClose")).PerformClick();
            return false;
        }

        [Fact]
        public void DictationWritesThePhrasesAtTheCaret()
        {
            editor ed = Dictating("[]", "one", "two");
            // The caret is placed between the brackets before the dialog opens, and the step waits
            // for "two", the last phrase.
            Ui.Edit(ed, f => (f.richTextBox1.SelectionStart = 1) == 1 && Open(f), f => f.richTextBox1.Text.Contains("two"), Close);
            Assert.Equal("[one two ]", ed.Document);
        }

        [Fact]
        public void WithoutAnInputDeviceNothingIsWritten()
        {
            editor ed = Dictating("x");
            Ui.Edit(ed, Open, f => Part("lblStatus")?.Text == "No Audio Input Device", Close);
            Assert.Equal("x", ed.Document);
        }

        [Fact]
        public void MuteStopsAndResumeGoesOnToTheEnd()
        {
            // "one" is read, then the microphone picture is clicked. After 1.5 s the text must
            // still be "one ", showing reading stopped. A second click resumes with "two". The
            // empty line is expected to show "No Input Detected", and then "three" follows.
            editor ed = Dictating("", "one", "two", "", "three");
            Stopwatch muted = new Stopwatch();
            // Control.OnClick is protected, so it is invoked by reflection. A void method's Invoke
            // returns null, which makes click() true.
            Func<bool> click = () => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Part("pbMikePic"), new object[] { EventArgs.Empty }) == null;
            Ui.Edit(ed, Open,
                f => f.richTextBox1.Text == "one " && click() && (muted = Stopwatch.StartNew()) != null,
                f => muted.ElapsedMilliseconds > 1500 && f.richTextBox1.Text == "one " && click(),
                f => Part("lblStatus").Text == "No Input Detected",
                f => f.richTextBox1.Text.Contains("three"), Close);
            Assert.Equal("one two three ", ed.Document);
        }
    }
}
