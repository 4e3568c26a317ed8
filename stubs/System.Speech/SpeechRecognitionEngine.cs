// Stand-in for System.Speech.Recognition, which is Windows' and not part of Mono: only the members
// that Veldanex calls. Its microphone is standard input: each line is one utterance, heard only
// while the recogniser listens, and matched against the loaded SRGS grammars.
using System;
using System.Collections.Generic;
using System.Threading;

namespace System.Speech.Recognition
{
    public enum RecognizeMode
    {
        Single,
        Multiple
    }

    public class RecognitionResult
    {
        private string text;

        internal RecognitionResult(string text)
        {
            this.text = text;
        }

        public string Text
        {
            get { return text; }
        }
    }

    public class RecognitionEventArgs : EventArgs
    {
        private RecognitionResult result;

        internal RecognitionEventArgs(string text)
        {
            result = new RecognitionResult(text);
        }

        public RecognitionResult Result
        {
            get { return result; }
        }
    }

    public class SpeechRecognizedEventArgs : RecognitionEventArgs
    {
        internal SpeechRecognizedEventArgs(string text) : base(text) { }
    }

    public class SpeechRecognitionRejectedEventArgs : RecognitionEventArgs
    {
        internal SpeechRecognitionRejectedEventArgs(string text) : base(text) { }
    }

    public class SpeechHypothesizedEventArgs : RecognitionEventArgs
    {
        internal SpeechHypothesizedEventArgs(string text) : base(text) { }
    }

    public class SpeechRecognitionEngine
    {
        private List<Grammar> grammars = new List<Grammar>();
        private volatile bool listening = false;
        // Events are raised on the thread that created the recogniser, as a form expects.
        private SynchronizationContext context = SynchronizationContext.Current;

        public event EventHandler<SpeechRecognizedEventArgs> SpeechRecognized;
        public event EventHandler<SpeechRecognitionRejectedEventArgs> SpeechRecognitionRejected;
        public event EventHandler<SpeechHypothesizedEventArgs> SpeechHypothesized;

        /// <summary>
        /// Starts reading utterances, one a line, from standard input.
        /// </summary>
        public void SetInputToDefaultAudioDevice()
        {
            Thread microphone = new Thread(new ThreadStart(Listen));
            microphone.IsBackground = true;
            microphone.Start();
        }

        public void LoadGrammar(Grammar grammar)
        {
            grammar.Load();
            lock (grammars)
            {
                grammars.Add(grammar);
            }
        }

        public void UnloadAllGrammars()
        {
            lock (grammars)
            {
                grammars.Clear();
            }
        }

        public void RecognizeAsync(RecognizeMode mode)
        {
            // The mode is ignored here: in System.Speech, RecognizeMode.Single ends recognition
            // after one result, but this stub goes on hearing every line until
            // RecognizeAsyncCancel clears the flag.
            listening = true;
        }

        public void RecognizeAsyncCancel()
        {
            listening = false;
        }

        private void Listen()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                if (listening && line.Trim() != "")
                {
                    string heard = line.Trim();
                    if (context != null)
                    {
                        context.Post(new SendOrPostCallback(Hear), heard);
                    }
                    else
                    {
                        Hear(heard);
                    }
                }
            }
        }

        private void Hear(object utterance)
        {
            string heard = (string)utterance;
            string[] words = heard.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            string recognized = null;
            lock (grammars)
            {
                foreach (Grammar grammar in grammars)
                {
                    if (recognized == null)
                    {
                        recognized = grammar.Match(words);
                    }
                }
            }
            // SpeechHypothesized fires once per line with the whole trimmed line, whether or not
            // it matched; System.Speech raises it for interim guesses while audio is still coming
            // in.
            if (SpeechHypothesized != null)
            {
                SpeechHypothesized(this, new SpeechHypothesizedEventArgs(heard));
            }
            if (recognized != null && SpeechRecognized != null)
            {
                SpeechRecognized(this, new SpeechRecognizedEventArgs(recognized));
            }
            else if (recognized == null && SpeechRecognitionRejected != null)
            {
                SpeechRecognitionRejected(this, new SpeechRecognitionRejectedEventArgs(heard));
            }
        }
    }
}
