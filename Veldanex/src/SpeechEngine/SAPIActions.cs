namespace Veldanex.SpeechEngine
{
    using Foley.Utilities.Collections;
    using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using xmlOps;

    /// <summary>
    /// Holds the library, its categories and the settings in memory, saves them through
    /// xmlOperations and turns a recognised phrase into the action stored for it.
    /// </summary>
    public static class SAPIActions
    {
        private static LinkedList speechWords = new LinkedList();  //"words+action+actionid+type+lang+activated+prefix"
        private static LinkedList types = new LinkedList();        //"id+name+prefix words+actionid"
        private static LinkedList settings = new LinkedList();     //"name+value+activated"
        private static SynchronizationContext formContext;

        public static event GenericEventHandler<LinkedList> TransmitKeywordList;
        public static event GenericEventHandler<LinkedList> TransmitTypeList;
        public static event GenericEventHandler<LinkedList> TransmitSettingList;
        public static event GenericEventHandler<string> DetermineText;
        public static event GenericEventHandler<string> Notify;

        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, int dwFlags, IntPtr dwExtraInfo);

        /// <summary>
        /// Load the lists and hand them to the form: settings, then types, then keywords
        /// </summary>
        public static void Initialize()
        {
            // What a phrase did is told on the form's thread, where the tray balloon can show.
            formContext = SynchronizationContext.Current;
            speechWords = new LinkedList();
            types = new LinkedList();
            settings = new LinkedList();
            xmlOperations.loadSettings(ref settings);
            xmlOperations.loadTypes(ref types);
            xmlOperations.loadSpeechMatch(ref speechWords);
            SAPIEngine.Raise(TransmitSettingList, settings);
            SAPIEngine.Raise(TransmitTypeList, types);
            SAPIEngine.Raise(TransmitKeywordList, speechWords);

            foreach (string settingRow in settings)
            {
                string[] setting = settingRow.Split('+');
                if (setting[0] == "hotkey" && setting[2] == "1")
                {
                    SAPIEngine.ToggleKeySpeak(int.Parse(setting[1]));
                }
            }
        }

        /// <summary>
        /// Add a record to the library, unless it is there already
        /// </summary>
        public static string[] words
        {
            set
            {
                string record = string.Join("+", value);
                foreach (string speechRow in speechWords)
                {
                    if (speechRow == record)
                    {
                        return;
                    }
                }
                speechWords.Add(record);
            }
        }

        /// <summary>
        /// Remove the record with these words from the library
        /// </summary>
        public static string word
        {
            set
            {
                int i = IndexOf(speechWords, value);
                if (i > 0)
                {
                    speechWords.Remove(speechWords[i]);
                }
            }
        }

        /// <summary>
        /// Suspend or resume the record with these words
        /// </summary>
        public static void toggleSuspend(string words)
        {
            int i = IndexOf(speechWords, words);
            if (i > 0)
            {
                string[] speechAttribs = speechWords[i].Split('+');
                speechAttribs[5] = speechAttribs[5] == "1" ? "0" : "1";
                speechWords[i] = string.Join("+", speechAttribs);
            }
        }

        /// <summary>
        /// Replace or add a setting and write them all
        /// </summary>
        public static void saveSetting(string[] setting)
        {
            int i = IndexOf(settings, setting[0]);
            if (i > 0)
            {
                settings[i] = string.Join("+", setting);
            }
            else
            {
                settings.Add(string.Join("+", setting));
            }
            xmlOperations.SaveSettings(ref settings);
        }

        /// <summary>
        /// The 1-based position of the first record whose first field is this, or 0
        /// </summary>
        private static int IndexOf(LinkedList list, string first)
        {
            int i = 0;
            foreach (string row in list)
            {
                i++;
                if (row.Split('+')[0] == first)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Write the library and its grammars, then reload the grammar so new entries can be spoken
        /// </summary>
        public static void save_to_xml()
        {
            xmlOperations.SaveLibrary(ref speechWords, ref types);
            xmlOperations.SaveTypes(ref types);
            SAPIEngine.ToggleDictation();
        }

        /// <summary>
        /// Vocal browsing off when on; on when Internet Explorer is open
        /// </summary>
        public static void toggleBrowserModule()
        {
            if (SAPIEngine.BrowserModActive)
            {
                SAPIEngine.BrowserModActive = false;
            }
            else if (Process.GetProcessesByName("iexplore").Length > 0)
            {
                SAPIEngine.BrowserModActive = true;
            }
            else
            {
                SAPIEngine.BrowserActivateFailed = true;
            }
        }

        /// <summary>
        /// Run what the phrase asks for, away from the recogniser's thread
        /// </summary>
        public static void SAPIActions_SpeechToAction(string phrase)
        {
            Thread speechToAction = new Thread(new ParameterizedThreadStart(SpeechToAction));
            speechToAction.Name = "Speech to action";
            speechToAction.IsBackground = true;
            speechToAction.Start(phrase);
        }

        private static void SpeechToAction(object phrase)
        {
            string said = ((string)phrase).Trim().ToLower();
            switch (said)
            {
                case "vocal browsing":
                    SAPIEngine.DoToggleBrowsingMode(true);
                    return;
                case "close this":
                case "close it":
                    Run(said, "keyboard keys", "%{F4}");
                    return;
                case "play music":
                    Run(said, "media key", "179");
                    return;
                case "stop music":
                    Run(said, "media key", "178");
                    return;
                case "go back":
                case "go forward":
                case "search the web":
                    if (SAPIEngine.BrowserModActive)
                    {
                        Run(said, "keyboard keys", said == "go back" ? "%{LEFT}" : said == "go forward" ? "%{RIGHT}" : "^e");
                        return;
                    }
                    break;
            }

            // Any other phrase is a category's prefix words followed by an entry's name.
            string lastType = string.Empty;
            int prefixIndex = 0;
            foreach (string typeRow in types)
            {
                string[] type = typeRow.Split('+');
                prefixIndex = type[0] == lastType ? prefixIndex + 1 : 0;
                lastType = type[0];
                string prefix = type[2].Trim().ToLower();
                if (prefix == "" || !said.StartsWith(prefix + " "))
                {
                    continue;
                }
                string name = said.Substring(prefix.Length).Trim();
                foreach (string speechRow in speechWords)
                {
                    string[] entry = speechRow.Split('+');
                    string[] prefixFlags = entry[6].Split(';');
                    if (entry[3] != type[0] || entry[5] != "1"
                        || (prefixIndex < prefixFlags.Length && prefixFlags[prefixIndex] == "0"))
                    {
                        continue;
                    }
                    // "Artist - Title" is also spoken by either of its parts.
                    string[] parts = entry[0].ToLower().Split('-');
                    if (entry[0].ToLower() == name
                        || (parts.Length == 2 && (parts[0].Trim() == name || parts[1].Trim() == name)))
                    {
                        Run(said, type[1].ToLower(), entry[1]);
                        return;
                    }
                }
            }
            Tell(DetermineText, "No entry matched \"" + said + "\"");
        }

        /// <summary>
        /// Run an action the way its category names
        /// </summary>
        private static void Run(string said, string category, string action)
        {
            Tell(DetermineText, said + " -> " + action);
            try
            {
                switch (category)
                {
                    case "e-mail":
                        Process.Start("mailto:" + action);
                        break;
                    case "keyboard keys":
                        formContext.Send(delegate { SendKeys.SendWait(action); }, null);
                        break;
                    case "media key":
                        keybd_event(byte.Parse(action), 0, 0, IntPtr.Zero);
                        keybd_event(byte.Parse(action), 0, 2, IntPtr.Zero);
                        break;
                    default:
                        Process.Start(action);
                        break;
                }
                Tell(Notify, "Ran " + category + ": " + action);
            }
            catch (Exception ex)
            {
                Tell(Notify, "Could not run " + category + ": " + action + " (" + ex.Message + ")");
            }
        }

        private static void Tell(GenericEventHandler<string> handler, string text)
        {
            formContext.Post(delegate { SAPIEngine.Raise(handler, text); }, null);
        }
    }
}
