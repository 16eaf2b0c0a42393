/*
 * Runs continuous English dictation from the default microphone and passes each recognized phrase
 * to the `InsertChar` delegate given to the constructor. On load, `getspeech` picks an installed
 * English recognizer, loads a free dictation grammar, hooks four engine events and starts
 * recognition. Those events update the status label, the numeric level label and the progress bar.
 * Clicking the microphone picture toggles muting by stopping or restarting recognition, and
 * `btnClose` disposes the engine.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace editform
{
    public partial class DictationForm : Form
    {

        /// <summary>
        /// Assigned only by the `InsertChar` constructor; `WriteText` invokes it once per
        /// recognized phrase.
        /// </summary>
        private InsertChar LocalInsertChar;

        /// <summary>
        /// Remains null when no English recognizer is installed, so the close and mute handlers
        /// test it first. It is also disposed in `Dispose`.
        /// </summary>
        private System.Speech.Recognition.SpeechRecognitionEngine SRReference = null;
        /// <summary>
        /// Saved on load so unmuting can undo the red mute colour.
        /// </summary>
        private Color DefaultColor;
        private bool Muted = false;

        public DictationForm()
        {
            InitializeComponent();
        }

        public DictationForm(InsertChar c)
        {
            InitializeComponent();
            LocalInsertChar = c;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (SRReference != null)
            {
                SRReference.Dispose();
            }

            this.Close();
        }

        void getspeech()
        {

            System.Speech.Recognition.RecognizerInfo ri = null;
            // Takes the first installed recognizer whose culture's language is English, so en-US
            // or en-GB both qualify and enumeration order decides between them.
            foreach (var option in System.Speech.Recognition.SpeechRecognitionEngine.InstalledRecognizers())
            {
                if (option.Culture.TwoLetterISOLanguageName.Equals("en"))
                {
                    ri = option;
                    break;
                }
            }

            if (ri == null)
            {
                lblStatus.Text = "Unavailable";
                return;
            }

            System.Speech.Recognition.SpeechRecognitionEngine r = new System.Speech.Recognition.SpeechRecognitionEngine(ri);
            // Stored before the audio device is set, so the engine is kept and later disposed even
            // when no input device exists.
            SRReference = r;
            r.LoadGrammar(new System.Speech.Recognition.DictationGrammar("grammar:dictation"));
            r.SpeechRecognized += new EventHandler<System.Speech.Recognition.SpeechRecognizedEventArgs>(recognizer_SpeechRecognized);
            r.AudioLevelUpdated += new EventHandler<System.Speech.Recognition.AudioLevelUpdatedEventArgs>(recognizer_AudioLevelUpdated);
            r.AudioStateChanged += new EventHandler<System.Speech.Recognition.AudioStateChangedEventArgs>(recognizer_AudioStateChanged);
            r.AudioSignalProblemOccurred += new EventHandler<System.Speech.Recognition.AudioSignalProblemOccurredEventArgs>(recognizer_AudioSignalProblemOccurred);

            // Binding the default device throws when none is available. The status then reports
            // that, the microphone picture is hidden and recognition never starts.
            try
            {
                r.SetInputToDefaultAudioDevice();
            }
            catch 
            {
                lblStatus.Text = "No Audio Input Device";
                pbMikePic.Visible = false;
                return;
            }
            // Multiple mode keeps listening after each phrase and raises `SpeechRecognized` for
            // every one until stopped.
            r.RecognizeAsync(System.Speech.Recognition.RecognizeMode.Multiple);
        }


        public void WriteText(string s)
        {
            LocalInsertChar.Invoke(s);
        }

        private void recognizer_SpeechRecognized(object sender, System.Speech.Recognition.SpeechRecognizedEventArgs e)
        {
            WriteText(e.Result.Text);
        }

        /// <summary>
        /// Maps the reported `AudioSignalProblem` to a status text, with `None` shown as "OK".
        /// </summary>
        private void recognizer_AudioSignalProblemOccurred(object sender, System.Speech.Recognition.AudioSignalProblemOccurredEventArgs e)
        {
            string s = string.Empty;
            while (s.Length == 0)
            {
                if (e.AudioSignalProblem == System.Speech.Recognition.AudioSignalProblem.None)
                {
                    s = "OK";
                }

                if (e.AudioSignalProblem == System.Speech.Recognition.AudioSignalProblem.NoSignal)
                {
                    s = "No Input Detected";
                }

                if (e.AudioSignalProblem == System.Speech.Recognition.AudioSignalProblem.TooFast)
                {
                    s = "Speech Too Fast";
                }

                if (e.AudioSignalProblem == System.Speech.Recognition.AudioSignalProblem.TooSlow)
                {
                    s = "Speech Too Slow";
                }

                if (e.AudioSignalProblem == System.Speech.Recognition.AudioSignalProblem.TooLoud)
                {
                    s = "Level Too Loud";
                }

                if (e.AudioSignalProblem == System.Speech.Recognition.AudioSignalProblem.TooNoisy)
                {
                    s = "Excess Background Noise";
                }

                if (e.AudioSignalProblem == System.Speech.Recognition.AudioSignalProblem.TooSoft)
                {
                    s = "Level Too Soft";
                }
            }
            lblStatus.Text = s;

        }

        private void recognizer_AudioLevelUpdated(object sender, System.Speech.Recognition.AudioLevelUpdatedEventArgs e)
        {

            this.lblLevel.Text = "Level: " + e.AudioLevel.ToString();
            // Scales the level by 10 and caps it at 100 to fit the bar; a level of 7 becomes 70
            // and 12 becomes 100.
            int l = e.AudioLevel * 10;
            if (l > 100)
            {
                l = 100; 
            }

            progressBar1.Value = l;
        }

        /// <summary>
        /// Shows silence as "Listening", speech as "Dictating" and a stopped engine as "Stopped".
        /// </summary>
        private void recognizer_AudioStateChanged(object sender, System.Speech.Recognition.AudioStateChangedEventArgs e)
        {
            if (e.AudioState == System.Speech.Recognition.AudioState.Silence)
            {
                lblStatus.Text = "Listening";
            }
            else if (e.AudioState == System.Speech.Recognition.AudioState.Speech)
            {
                lblStatus.Text = "Dictating";
            }
            else if (e.AudioState == System.Speech.Recognition.AudioState.Stopped)
            {
                lblStatus.Text = "Stopped";
            }
        }

        private void DictationForm_Load(object sender, EventArgs e)
        {
            DefaultColor = this.pbMikePic.BackColor; 
            getspeech();
        }

        private void pbMikePic_Click(object sender, EventArgs e)
        {

            // Muting turns the picture red even without an engine, but `Muted` flips only when
            // there is an engine to stop.
            if (Muted == false)
            {
                pbMikePic.BackColor = Color.Red;
                if (SRReference != null)
                {
                    SRReference.RecognizeAsyncStop();
                    Muted = true;
                }
            }
            else
            {
                if (SRReference != null)
                {
                    // Restarting can throw if the device is gone; the status then says so, yet the
                    // colour and `Muted` are still reset below.
                    try
                    {
                        SRReference.RecognizeAsync(System.Speech.Recognition.RecognizeMode.Multiple);
                    }
                    catch
                    {
                        lblStatus.Text = "No Audio Input Device";
                    }
                    
                    pbMikePic.BackColor = DefaultColor;
                    Muted = false;
                }
            }

        }
    }
}
