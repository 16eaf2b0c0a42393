// Stand-in for the System.Speech recognizer, a speech engine with a microphone (a device): its microphone is the text file named by SPEECH_INPUT_FILE, one spoken phrase a line.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace System.Speech.Recognition
{
    public enum RecognizeMode { Single, Multiple }

    public enum AudioState { Stopped, Silence, Speech }

    public enum AudioSignalProblem { None, NoSignal, TooLoud, TooSoft, TooNoisy, TooFast, TooSlow }

    public class RecognizerInfo
    {
        public CultureInfo Culture { get; internal set; }
    }

    public class DictationGrammar
    {
        public DictationGrammar(string topic) { }
    }

    public class RecognitionResult
    {
        public string Text { get; internal set; }
    }

    public class SpeechRecognizedEventArgs : EventArgs
    {
        public RecognitionResult Result { get; internal set; }
    }

    public class AudioLevelUpdatedEventArgs : EventArgs
    {
        public int AudioLevel { get; internal set; }
    }

    public class AudioStateChangedEventArgs : EventArgs
    {
        public AudioState AudioState { get; internal set; }
    }

    public class AudioSignalProblemOccurredEventArgs : EventArgs
    {
        public AudioSignalProblem AudioSignalProblem { get; internal set; }
    }

    public class SpeechRecognitionEngine : IDisposable
    {
        private string[] _lines;
        private int _next;
        /// <summary>Counts starts and stops; a reading thread ends when it changes.</summary>
        private volatile int _run;
        private volatile bool _disposed;
        private SynchronizationContext _context;

        public event EventHandler<SpeechRecognizedEventArgs> SpeechRecognized;
        public event EventHandler<AudioLevelUpdatedEventArgs> AudioLevelUpdated;
        public event EventHandler<AudioStateChangedEventArgs> AudioStateChanged;
        public event EventHandler<AudioSignalProblemOccurredEventArgs> AudioSignalProblemOccurred;

        /// <summary>
        /// The recognizer argument is ignored here. System.Speech builds the engine for the given
        /// recognizer.
        /// </summary>
        public SpeechRecognitionEngine(RecognizerInfo recognizer) { }

        /// <summary>
        /// Returns one fixed en-US entry. System.Speech lists the recognizers actually installed on
        /// the machine.
        /// </summary>
        public static List<RecognizerInfo> InstalledRecognizers()
        {
            return new List<RecognizerInfo> { new RecognizerInfo { Culture = new CultureInfo("en-US") } };
        }

        /// <summary>
        /// The grammar is ignored, and RecognizeAsync runs even with none loaded. In System.Speech,
        /// recognising with no grammar loaded throws.
        /// </summary>
        public void LoadGrammar(DictationGrammar grammar) { }

        public void SetInputToDefaultAudioDevice()
        {
            string file = Environment.GetEnvironmentVariable("SPEECH_INPUT_FILE");
            if (file == null || !File.Exists(file))
            {
                throw new InvalidOperationException("No audio input device.");
            }
            _lines = File.ReadAllLines(file);
        }

        /// <summary>Reads on from the last phrase on its own thread, raising the events on the caller's context.</summary>
        public void RecognizeAsync(RecognizeMode mode)
        {
            if (_lines == null)
            {
                throw new InvalidOperationException("No audio input is set.");
            }
            _context = SynchronizationContext.Current ?? new SynchronizationContext();
            int run = ++_run;
            new Thread(() =>
            {
                while (run == _run && _next < _lines.Length)
                {
                    string phrase = _lines[_next++];
                    if (phrase.Length == 0)
                    {
                        Raise(AudioSignalProblemOccurred, new AudioSignalProblemOccurredEventArgs { AudioSignalProblem = AudioSignalProblem.NoSignal });
                    }
                    else
                    {
                        Raise(AudioStateChanged, new AudioStateChangedEventArgs { AudioState = AudioState.Speech });
                        Raise(AudioLevelUpdated, new AudioLevelUpdatedEventArgs { AudioLevel = Math.Min(phrase.Length, 100) });
                        Raise(SpeechRecognized, new SpeechRecognizedEventArgs { Result = new RecognitionResult { Text = phrase } });
                        Raise(AudioStateChanged, new AudioStateChangedEventArgs { AudioState = AudioState.Silence });
                        if (mode == RecognizeMode.Single)
                        {
                            break;
                        }
                    }
                    Thread.Sleep(500);
                }
                Raise(AudioStateChanged, new AudioStateChangedEventArgs { AudioState = AudioState.Stopped });
            }) { IsBackground = true }.Start();
        }

        public void RecognizeAsyncStop() { _run++; }

        public void Dispose()
        {
            _run++;
            _disposed = true;
        }

        private void Raise<T>(EventHandler<T> handler, T args) where T : EventArgs
        {
            _context.Post(state =>
            {
                if (handler != null && !_disposed)
                {
                    handler(this, args);
                }
            }, null);
        }
    }
}
