/*
 * Keeps one recogniser and its state in static fields. SAPIEngineINI must therefore run before
 * ToggleDictation or ToggleKeySpeak, which use the recogniser and the timer it creates.
 * ToggleDictation swaps in the main grammar behind the load screen. ToggleKeySpeak chooses between
 * always-on listening and listening only while a key is held, where a timer polls that key. Every
 * start and stop of recognition goes through Listen, and results and status reach subscribers only
 * through the events fired by Raise.
 */
namespace Veldanex.SpeechEngine
{
    using System;
    using System.Runtime.InteropServices;
    using System.Speech.Recognition;
    using System.Windows.Forms;
    using xmlOps;

    /// <summary>
    /// Wraps the speech recogniser: loads the library's grammar, listens all the time or only
    /// while the hotkey is held, and passes on what it heard.
    /// </summary>
    public static class SAPIEngine
    {
        private static SpeechRecognitionEngine recognizer;
        private static Timer keySpeakTimer;
        /// <summary>
        /// A value of 0 means no hotkey, so listening is not tied to any key.
        /// </summary>
        private static int speakKey = 0;
        /// <summary>
        /// Mirrors whether RecognizeAsync is running, so that Listen can skip repeated calls.
        /// </summary>
        private static bool listening = false;
        private static bool browserModActive = false;
        private static bool browserActivateFailed = false;

        public static event GenericEventHandler<string> RecognizeText;
        public static event GenericEventHandler<string> RejectText;
        public static event GenericEventHandler<string> GuessText;
        public static event GenericEventHandler<string> StatusText;
        public static event GenericEventHandler<bool> ShowLoadScreen;
        public static event GenericEventHandler<bool> DoKeySpeakCheck;
        public static event GenericEventHandler<bool> ToggleBrowsingMode;

        [DllImport("user32.dll")]
        private static extern short GetAsyncKeyState(int vKey);

        public static bool BrowserModActive
        {
            get { return browserModActive; }
            set { browserModActive = value; }
        }

        public static bool BrowserActivateFailed
        {
            get { return browserActivateFailed; }
            set { browserActivateFailed = value; }
        }

        /// <summary>
        /// Create the recogniser and hand on what it hears
        /// </summary>
        public static void SAPIEngineINI()
        {
            recognizer = new SpeechRecognitionEngine();
            // Each recogniser event is reduced to its recognised text and passed on through the
            // matching event.
            recognizer.SpeechRecognized += delegate(object sender, SpeechRecognizedEventArgs e) { Raise(RecognizeText, e.Result.Text); };
            recognizer.SpeechRecognitionRejected += delegate(object sender, SpeechRecognitionRejectedEventArgs e) { Raise(RejectText, e.Result.Text); };
            recognizer.SpeechHypothesized += delegate(object sender, SpeechHypothesizedEventArgs e) { Raise(GuessText, e.Result.Text); };
            recognizer.SetInputToDefaultAudioDevice();

            keySpeakTimer = new Timer();
            // The key is checked every 50 ms, so listening starts or stops at the first tick after
            // the key changes.
            keySpeakTimer.Interval = 50;
            keySpeakTimer.Tick += new EventHandler(keySpeakTimer_Tick);
        }

        /// <summary>
        /// Reload the main grammar behind the load screen
        /// </summary>
        public static void ToggleDictation()
        {
            Raise(ShowLoadScreen, true);
            Raise(StatusText, "Stopping dictation...");
            // Recognition is stopped before the grammars are unloaded, and listening is reset so
            // that the Listen call below can start it again.
            Listen(false);
            recognizer.UnloadAllGrammars();
            Raise(StatusText, "Loading the library...");
            try
            {
                // The main grammar refers to the category files itself.
                string language = xmlOperations.Language.Substring(0, 2);
                // For a Language of "en-US" this loads _spchlib-en.grxml from the XML Docs folder
                // and starts at its rule "en".
                recognizer.LoadGrammar(new Grammar(Application.StartupPath + @"\XML Docs\_spchlib-" + language + ".grxml", language));
            }
            catch (Exception ex)
            {
                // A failed load is only reported. The steps below still run, leaving the
                // recogniser with no grammar loaded.
                Raise(StatusText, "Failed to load the library: " + ex.Message);
            }
            // With a hotkey set, recognition stays off until the timer sees the key held down.
            Listen(speakKey == 0);
            Raise(StatusText, "Library loaded");
            Raise(ShowLoadScreen, false);
        }

        /// <summary>
        /// 0 listens all the time, a virtual-key code listens only while that key is held
        /// </summary>
        public static void ToggleKeySpeak(int key)
        {
            speakKey = key;
            // Polling runs only while a hotkey is set. Key 0 stops the timer and starts listening
            // at once.
            keySpeakTimer.Enabled = key != 0;
            Listen(key == 0);
            Raise(DoKeySpeakCheck, key != 0);
        }

        /// <summary>
        /// Lets SAPIActions ask the form to toggle vocal browsing
        /// </summary>
        public static void DoToggleBrowsingMode(bool active)
        {
            Raise(ToggleBrowsingMode, active);
        }

        private static void keySpeakTimer_Tick(object sender, EventArgs e)
        {
            // The high bit of GetAsyncKeyState is set while the key is down, so recognition runs
            // exactly as long as the key is held.
            Listen((GetAsyncKeyState(speakKey) & 0x8000) != 0);
        }

        private static void Listen(bool on)
        {
            // This check stops RecognizeAsync being started while it already runs, and stops a
            // cancel being sent when recognition is already stopped.
            if (on == listening)
            {
                return;
            }
            listening = on;
            if (on)
            {
                recognizer.RecognizeAsync(RecognizeMode.Multiple);
            }
            else
            {
                recognizer.RecognizeAsyncCancel();
            }
        }

        internal static void Raise<T>(GenericEventHandler<T> handler, T obj)
        {
            if (handler != null)
            {
                // Handlers run synchronously on the calling thread, because Raise does no
                // marshalling to the form's thread.
                handler(obj);
            }
        }
    }
}
