/*
 * Runs a tray-resident window for editing a library of spoken commands, each a keyword paired with
 * an action under a numeric menu type. The constructor subscribes to SpeechEngine.SAPIEngine and
 * SAPIActions events, then calls Initialize; settings, menu types and keywords then come back as
 * LinkedLists of '+'-separated strings and fill menuList, prefixList and keywordsActionsList.
 * Adding, importing, in-place editing, suspending and removing rows hand entries back to
 * SAPIActions through its word and words properties and enable writeToXml, which later gates
 * save_to_xml. Closing only hides the form; the tray icon reopens it and Exit disposes it.
 */
namespace Veldanex
{
    using Foley.Utilities.Collections;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Veldanex.Properties;

    /// <summary>
    /// Both the editing UI and the glue to the speech engine live here. Most state is shared
    /// between handlers through the types and speechKeywords lists and the CurrentType and
    /// CurrentTypeName properties.
    /// </summary>
    public class Main : Form
    {
        #region Declarations

        //KeyCode variables is the hotkeys for VeldaNex
        private const short VK_LEFT = 0x25;
        private const short VK_UP = 0x26;
        private const short VK_RIGHT = 0x27;
        private const short VK_DOWN = 0x28;
        private const short VK_LSHIFT = 0xA0;
        private const short VK_RSHIFT = 0xA1;
        private const short VK_CAPSLOCK = 0x14;
        private const short VK_LCONTROL = 0xA2;
        private const short VK_RCONTROL = 0xA3;
        /// <summary>
        /// Set to true by the strip's Opening and MouseClick handlers and read by
        /// Do_stripMouseLeave. Nothing in this class sets it back to false.
        /// </summary>
        protected bool _clickedstrip = false;
        protected LoadScreen loadscreen;
        /// <summary>
        /// Virtual-key code of the push-to-talk key behind HotKey. StatusBar turns it into a
        /// caption, and 0 gives an empty caption.
        /// </summary>
        private int _hK = 0;
        private string _lang = string.Empty;
        private bool _firstrun = false;
        /// <summary>
        /// Stored as the third value of the "hotkey" setting. It is loaded from settings and
        /// written back by writeSettings, but is not otherwise changed here.
        /// </summary>
        private int _hKactive = 0;
        /// <summary>
        /// Numeric type id taken from the first field of a type string. It filters which keywords
        /// are shown and is stamped into field 3 of every entry built here.
        /// </summary>
        private int _currType;
        private AddMore addmore;
        protected LinkedList speechKeywords = new LinkedList();    //Holds the kewords in memory
        protected LinkedList types = new LinkedList();     //Holds the menu types
        protected Hotkey hotkey;
        private ToolTip tooltip = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// Inline editors for keywordsActionsList, indexed by column number; the array is filled in
        /// the constructor.
        /// </summary>
        private Control[] ESList;
        /// <summary>
        /// True until the first populateWordsList call, so fillMenuList builds the category list
        /// only once per form.
        /// </summary>
        private bool notLoaded = true;
        private string namecurrent = string.Empty;
        public NotifyIcon notifyIcon1;
        /// <summary>
        /// File-dialog filter chosen by populateWordsList for the current category; browse_Click
        /// uses it when it is not empty.
        /// </summary>
        private string browserFilter = string.Empty;
        /// <summary>
        /// Last mouse position seen over keywordsActionsList, so repeated MouseMove events at the
        /// same point don't rebuild the tooltip.
        /// </summary>
        private static Point prev_loc = new Point(0, 0);

        //Windows API Stuff for the Transparency
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern int SetWindowLong(IntPtr window, int index, int value);
        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        public static extern int GetWindowLong(IntPtr window, int index);
        /// <summary>
        /// ANSI entry point with SetLastError. It is called only from AlphaBlendPercent, and only
        /// after Main_Load has made the window layered.
        /// </summary>
        [DllImport("user32", EntryPoint = "SetLayeredWindowAttributes", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true)]
        public static extern int SetLayeredWindowAttributes(IntPtr Handle, int crKey, byte bAlpha, int dwFlags);

        /// <summary>
        /// Designer container that owns the tray icon, the context menus and the timer; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusStrip;
        private Vista_Api.ListView keywordsActionsList;
        private System.Windows.Forms.ColumnHeader columnYouOrder;
        private System.Windows.Forms.ColumnHeader columnVeldaNexAction;
        private System.Windows.Forms.Panel panel1;
        private TextBox keywordsInput;
        private Button addToList;
        private TextBox ActionInput;
        private ContextMenuStrip VeldaNex_strip;
        private ToolStripMenuItem Exit_strip;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toggleDictation_strip;
        private ToolStripMenuItem Options;
        private Button removeBtn;
        private Button writeToXml;
        private Button closeDialogBtn;
        private ColumnHeader column_state;
        private Label VoiceCmdLbl;
        private Label actionLbl;
        private ToolStripMenuItem reloadToolStripMenuItem;
        private Timer VeldaNexFlasher;
        private ToolStripMenuItem hotKeyRoot;
        private ComboBox LangOption;
        private ColumnHeader columnHeader1;
        private Panel PanelBehind_1;
        private Panel PanelmidLeft_1;
        private Panel PaneltopLeft_1;
        private Panel PaneltopRight_1;
        private Panel PanelbtmLeft_1;
        private Panel PanelbtmRight_1;
        private Panel PanelmidRight_1;
        private Panel Paneltop_1;
        private Button Panelicon_1;
        private Label MenuTitleLbl;
        private Button Panelhide_1;
        private Button Panel1_EditBtn;
        private Vista_Api.ListView menuList;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private Panel Panelbtm_1;
        private Panel panel2;
        private Panel Paneltop_2;
        private Button button4;
        private Button Panel2_EditBtn;
        private Label label1;
        private Button Panelhide_2;
        private Panel Panelbtm_2;
        private Panel panel13;
        private Panel panel14;
        private Panel PanelmidRight_2;
        private Panel PanelmidLeft_2;
        private Panel panel17;
        private Panel panel19;
        private Vista_Api.ListView prefixList;
        private ColumnHeader choiceColumn;
        private Label label2;
        private Label veldanexIcon;
        private Panel Panel3;
        private Panel Panelbtm_3;
        private Panel panel5;
        private Panel panel6;
        private Panel PanelRight_3;
        private Panel PanelLeft_3;
        private Panel panel9;
        private Panel Paneltop_3;
        private Label currentTypeLbl;
        private Button button1;
        private Label panelStatus;
        private Button Panelhide_3;
        private Button button3;
        private Panel panel11;
        private ToolStripStatusLabel StatusHotKeyLbl;
        private ToolStripMenuItem hotKeySpeakToolStripMenuItem;
        private ToolStripMenuItem changeHotkeyToolStripMenuItem;
        private Vista_Api.ListView prefixesListView;
        private ColumnHeader prefixColumn;
        private Button prefixesBtn;
        private ComboBox prefixCombo;
        private Label prefixLbl;
        private ContextMenuStrip Panel1_EditMenu;
        private ToolStripMenuItem newCategoryToolStripMenuItem;
        private ToolStripMenuItem modifyToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem vocalBrowsingToolStripMenuItem;
        private ToolStripMenuItem activatedToolStripMenuItem;
        private Button browse;
        private ContextMenuStrip Panel2_EditMenu;
        private ToolStripMenuItem newPrefixToolStripMenuItem;
        private ToolStripMenuItem modifyToolStripMenuItem1;
        private ToolStripMenuItem removeToolStripMenuItem1;
        private Button addMore;
        private Button saveBtn;
        private TextBox txt_TitleEdit;
        private TextBox txt_GroupEdit;
        private ComboBox cmb_langEdit;
        private ComboBox cmb_activeEdit;
        private Label label3;
        private Label about;
        #endregion

        #region Windows Forms Designer Generated Code
        /// <summary>
        /// The order of steps matters. The engine is set up and every handler is attached before
        /// ToggleDictation and Initialize run, so any list or setting they raise reaches this form.
        /// DoExpand_MenuList, the Hotkey dialog and StatusBar come after Initialize because they
        /// read what the handlers stored.
        /// </summary>
        public Main()
        {
            //
            // Required for Windows Form Designer support
            InitializeComponent();

            // Clicking a cell of the keyword list starts an inline edit;
            // keywordsActionsList_EditStart picks the editor for that cell.
            keywordsActionsList.SubItemClicked += new Vista_Api.SubItemEventHandler(keywordsActionsList_EditStart);
            // Position matches column index: 0 keyword, 1 action, 2 language, 3 active flag.
            // keywordsActionsList has exactly four columns, so every SubItem index from 0 to 3
            // finds an editor.
            ESList = new Control[] { txt_GroupEdit, txt_TitleEdit, cmb_langEdit, cmb_activeEdit };

            // Editing starts on a double click. This overrides the false value set in
            // InitializeComponent.
            keywordsActionsList.DoubleClickActivation = true;

            //Initial SAPI, Keyword and SP setting
            SpeechEngine.SAPIEngine.SAPIEngineINI();
            SpeechEngine.SAPIEngine.RecognizeText += new SpeechEngine.GenericEventHandler<string>(SAPIEngine_RecognizeText);
            SpeechEngine.SAPIEngine.RejectText += new SpeechEngine.GenericEventHandler<string>(SAPIEngine_RejectText);
            SpeechEngine.SAPIEngine.GuessText += new SpeechEngine.GenericEventHandler<string>(SAPIEngine_GuessText);
            SpeechEngine.SAPIActions.DetermineText += new SpeechEngine.GenericEventHandler<string>(SAPIActions_DetermineText);
            // RecognizeText has two subscribers: the status-bar handler above and
            // SAPIActions_SpeechToAction. A multicast delegate calls them in the order they were
            // added.
            SpeechEngine.SAPIEngine.RecognizeText += new SpeechEngine.GenericEventHandler<string>(SpeechEngine.SAPIActions.SAPIActions_SpeechToAction);
            SpeechEngine.SAPIActions.TransmitKeywordList += new SpeechEngine.GenericEventHandler<LinkedList>(SAPIActions_TransmitKeywordList);
            SpeechEngine.SAPIActions.TransmitTypeList += new SpeechEngine.GenericEventHandler<LinkedList>(SAPIActions_TransmitTypeList);
            SpeechEngine.SAPIActions.TransmitSettingList += new SpeechEngine.GenericEventHandler<LinkedList>(SAPIActions_TransmitSettingList);

            //Create the LoadScreen and send it information from SAPIEngine
            LoadScreen loadScreen = new LoadScreen();
            // The load screen is fed by the engine's StatusText and ShowLoadScreen events.
            loadScreen.Visible = true;
            SpeechEngine.SAPIEngine.StatusText += new SpeechEngine.GenericEventHandler<string>(loadScreen.Do_LoadScreenChange);
            SpeechEngine.SAPIEngine.ShowLoadScreen += new SpeechEngine.GenericEventHandler<bool>(loadScreen.Do_ShowLoadScreen);

            // These three handlers keep the hotkey menu tick, tray balloons and vocal-browsing
            // state in step with the engine.
            SpeechEngine.SAPIEngine.DoKeySpeakCheck += new SpeechEngine.GenericEventHandler<bool>(SAPIEngine_DoKeySpeakCheck);
            SpeechEngine.SAPIActions.Notify += new SpeechEngine.GenericEventHandler<string>(SAPIActions_Notify);
            SpeechEngine.SAPIEngine.ToggleBrowsingMode += new SpeechEngine.GenericEventHandler<bool>(SAPIEngine_ToggleBrowsingMode);

            //Launch the SpeechDictation
            SpeechEngine.SAPIEngine.ToggleDictation();

            //Initiating the lists
            SpeechEngine.SAPIActions.Initialize();

            //Implement Settings to the Form
            DoExpand_MenuList();

            // HotKey holds whatever the settings handler stored during Initialize, or 0 if no
            // "hotkey" setting arrived. HotkeySet reports the key the user picks later.
            hotkey = new Hotkey(HotKey);
            hotkey.HotkeySet += new GenericEventHandler<int>(hotkey_HotkeySet);

            //Do StatusBar
            StatusBar();

            //Show the first run screen
            if (firstrunBool)
            {
                // On a first run, the next ShowLoadScreen raise also clears the stored first-run
                // flag.
                SpeechEngine.SAPIEngine.ShowLoadScreen += new Veldanex.SpeechEngine.GenericEventHandler<bool>(SAPIEngine_ShowLoadScreen);

                // The first-run form is shown modeless, so the constructor returns while it is
                // open.
                firstrun firstrunForm = new firstrun();
                firstrunForm.Show();
            }

        }

        /// <summary>
        /// Persists firstrun as "0" in the same name, value, value shape that writeSettings uses.
        /// The next start then reads it as false through SAPIActions_TransmitSettingList.
        /// </summary>
        void SAPIEngine_ShowLoadScreen(bool obj)
        {
            SpeechEngine.SAPIActions.saveSetting(new string[] { "firstrun", "0", "1" });
        }
        private void keywordsActionsList_EditStart(object sender, Vista_Api.SubItemEventArgs e)
        {
            // The editor chosen from ESList is placed over the clicked cell of the clicked row.
            keywordsActionsList.StartEditing(ESList[e.SubItem], e.Item, e.SubItem);
        }
        #region Import from MP3

        /// <summary>
        /// Import Directory data into the listview
        /// </summary>
        /// <param name="LView">Listview to import the information</param>
        public void Do_importMusic(System.Windows.Forms.ListView LView)
        {

            // A null ListView is ignored. Otherwise every row is imported into the current
            // category by handleImport.
            if (LView != null)
            {
                this.handleImport(ref LView);
            }
        }
        #endregion

        void SAPIEngine_ToggleBrowsingMode(bool obj)
        {
            // The marshalling happens only on the thread named "Speech to action". BeginInvoke
            // queues toggleBrowsingModule on the UI thread and returns at once. A call from any
            // other thread does nothing here.
            if (System.Threading.Thread.CurrentThread.Name == "Speech to action")
            {
                // Create an methodinvoker delegate.
                SafeWriteToFormDelegate<bool> DoSafeWriteInvoker =
                   new SafeWriteToFormDelegate<bool>(toggleBrowsingModule);

                // Invoke the delegate in the main thread.
                this.BeginInvoke(DoSafeWriteInvoker, new object[] { obj });
            }
        }
        #region Details extraction from SpeechEngine

        /// <summary>
        /// Check the state of the keyspeak to change from (YN) to activated and backwards..
        /// </summary>
        /// <param name="b">Current Status</param>
        private void SAPIEngine_DoKeySpeakCheck(bool b)
        {
            // Mirrors the engine's key-speak state onto the menu tick. toggleHotKeySpeak reads
            // that tick to decide which way to switch.
            if (b)
            {
                hotKeySpeakToolStripMenuItem.Checked = true;
            }
            else
            {
                hotKeySpeakToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Hotkey has changed
        /// </summary>
        /// <param name="i">Numeric VK_ of the new HotKey</param>
        void hotkey_HotkeySet(int i)
        {
            // Values of 0 or less are ignored, so cancelling the dialog leaves the old key in
            // place.
            if (i > 0)
            {
                HotKey = i;
                StatusBar();
                writeSettings();
                // The two toggles keep the on/off state but re-register the key. If key-speak was
                // on, the first call sends ToggleKeySpeak(0) and the second sends the new HotKey,
                // so it ends on. If it was off, it is briefly enabled with the new key and then
                // switched off again.
                toggleHotKeySpeak();
                toggleHotKeySpeak();
            }
        }

        /// <summary>
        /// Save the hotkey settings
        /// </summary>
        private void writeSettings()
        {
            // Saves the key and its active flag as one record, for example { "hotkey", "162", "1"
            // } when the key is left Ctrl.
            SpeechEngine.SAPIActions.saveSetting(new string[] { "hotkey", HotKey.ToString(), HotKeyActive.ToString() });
        }

        /// <summary>
        /// Load the settings for the application
        /// </summary>
        /// <param name="setting">Settings in the form name+value[+value]</param>
        private void SAPIActions_TransmitSettingList(LinkedList setting)
        {
            string[] split;

            // Each string is split on '+'. For example, "hotkey+162+1" sets HotKey to 162
            // (VK_LCONTROL, shown as "L-Ctrl") and HotKeyActive to 1. A "hotkey" record must carry
            // two values and a "language" record one. Unknown names are skipped, and a firstrun
            // value other than "0" or "1" leaves the flag unchanged.
            foreach (string s in setting)
            {
                split = s.Split('+');
                switch (split[0])
                {
                    case "hotkey":
                        HotKey = int.Parse(split[1]);
                        HotKeyActive = int.Parse(split[2]);
                        break;
                    case "language":
                        LangOption.Text = split[1];
                        Language = split[1];
                        break;
                    case "firstrun":
                        switch (split[1])
                        {
                            case "0":
                                this.firstrunBool = false;
                                break;
                            case "1":
                                this.firstrunBool = true;
                                break;
                        }
                        break;
                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// List of all MenuTypes
        /// </summary>
        private void SAPIActions_TransmitTypeList(LinkedList s)
        {
            // Only the reference is replaced. The category list is rebuilt from it on the first
            // populateWordsList call only, while the prefix lists are rebuilt on every call.
            this.types = s;
        }

        /// <summary>
        /// Receive data from SAPIActions and fill the List (keywordsActionsList) & KeywordsPhrases
        /// </summary>
        /// <param name="s">Linked list of the textual keywords to match</param>
        private void SAPIActions_TransmitKeywordList(LinkedList s)
        {
            // The new list replaces the old one and the grid is redrawn at once for the category
            // already selected.
            this.speechKeywords = s;
            populateWordsList(CurrentType);
        }

        /// <summary>
        /// Guesses, rejections, recognitions and determined actions share one status label and
        /// differ only in colour: DarkSalmon, Brown, Blue and SteelBlue.
        /// </summary>
        private void SAPIEngine_GuessText(string obj)
        {
            performStatusChange(ref obj);
        }

        private void SAPIEngine_RecognizeText(string obj)
        {
            // Any exception while updating the label is swallowed, so a failed update just leaves
            // the previous status on screen.
            try
            {
                this.statusStrip.Text = obj;
                this.statusStrip.ForeColor = System.Drawing.Color.Blue;
            }
            catch
            {
                //AccessViolation
            }
        }

        private void SAPIEngine_RejectText(string obj)
        {
            performStatusReject(ref obj);
        }
        private void SAPIActions_Notify(string obj)
        {
            // The balloon text is replaced on each call and shown with a 3000 ms timeout.
            notifyIcon1.BalloonTipText = obj;
            notifyIcon1.ShowBalloonTip(3000);
        }
        private void SAPIActions_DetermineText(string obj)
        {
            this.statusStrip.Text = obj;
            this.statusStrip.ForeColor = System.Drawing.Color.SteelBlue;
        }
        #endregion


        /// <summary>
        /// Used for partial guesses; the text is shown as it is.
        /// </summary>
        private void performStatusChange(ref string s)
        {
            this.statusStrip.Text = s;
            this.statusStrip.ForeColor = Color.DarkSalmon;
        }

        private void performStatusReject(ref string s)
        {
            this.statusStrip.Text = s;
            this.statusStrip.ForeColor = Color.Brown;
        }

        #region Form features
        /// <summary>
        /// Form's onLoad event
        /// </summary>
        private void Main_Load(object sender, System.EventArgs e)
        {
            // The form is still being shown while Load runs, so it hides once that is done.
            BeginInvoke(new MethodInvoker(Hide));
            // GWL_EXSTYLE (-20) gets WS_EX_LAYERED (0x80000) added before the alpha call.
            // SetLayeredWindowAttributes has no effect on a window without that style.
            ShowInTaskbar = false;
            int wl = GetWindowLong(this.Handle, -20);
            wl |= 0x80000;
            SetWindowLong(this.Handle, -20, wl);
            AlphaBlendPercent(Handle, 95);
            // Runs the resize rules once so the list and buttons are placed before the window is
            // first shown.
            Main_Resize(null, new EventArgs());
        }
        #endregion

        #region UI Control

        public void AlphaBlendPercent(IntPtr Handle, short Percent)
        {
            // Flag 2 is LWA_ALPHA, so crKey is ignored and only the alpha byte counts. For Percent
            // 95, the value is Math.Round(0.95 * 255) = Math.Round(242.25) = 242.
            SetLayeredWindowAttributes(Handle, 0, (byte)(Math.Round((Percent / 100.0) * 255)), 2);
        }
        /// <summary>
        /// Form's onClosing event
        /// </summary>
        private void Main_Closing(object sender, FormClosingEventArgs e)
        {
            //Do not close just minimize
            e.Cancel = true;
            // The tray icon stays, and notifyIcon1_DoubleClick or the Customize Library menu item
            // brings the form back.
            Hide();
        }

        /// <summary>
        /// Restore the form to it's full original position
        /// </summary>
        private void notifyIcon1_DoubleClick(object sender, System.EventArgs e)
        {
            // Shared by the tray double-click and the Customize Library menu item. Restoring
            // WindowState undoes a minimise as well as the hide.
            Show();
            WindowState = FormWindowState.Normal;
            Focus();
        }

        /// <summary>
        /// If for whatever reason the mouse could not click the item
        /// in the statustrip, the strip would still be "clicked". This will fix the problem
        /// </summary>
        private void Do_stripMouseLeave(object sender, System.EventArgs e)
        {
            // Because Opening already sets ClickedStrip and nothing here clears it, this only acts
            // before the strip has opened once.
            if (!this.ClickedStrip)
            {
                VeldaNex_strip.Visible = true;
            }
        }

        private void Do_stripMouseClick(object sender, MouseEventArgs e)
        {
            ClickedStrip = true;
        }

        public bool ClickedStrip
        {
            get { return _clickedstrip; }
            protected set { _clickedstrip = value; }
        }
        private void VeldaNex_strip_Opening(object sender, CancelEventArgs e)
        {
            this.ClickedStrip = true;
        }

        #endregion

        #region Strip Menu

        /// <summary>
        /// Change the hotkey
        /// </summary>
        private void changeHotKey_click(object sender, System.EventArgs e)
        {
            // The Hotkey dialog reports the chosen key through HotkeySet, which lands in
            // hotkey_HotkeySet.
            hotkey.Show();
        }
        /// <summary>
        /// Reload the speechDictation
        /// </summary>
        private void reload_Click(object sender, System.EventArgs e)
        {
            // The Reload menu item runs the same dictation toggle as the constructor.
            SpeechEngine.SAPIEngine.ToggleDictation();
        }

        private void exit_Click(object sender, EventArgs e)
        {
            // The tray icon is disposed before the form so it leaves the notification area.
            // Main_Closing cancels a normal close, so this is the way out of the program.
            this.notifyIcon1.Dispose();
            this.Dispose();
        }

        private void hotKeySpeakToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleHotKeySpeak();
        }
        /// <summary>
        /// Handle the settings toggle of the hotkey
        /// </summary>
        private void toggleHotKeySpeak()
        {
            // The menu tick is the only record of the state. ToggleKeySpeak(0) turns key-speak
            // off, and passing HotKey turns it on with that key.
            if (hotKeySpeakToolStripMenuItem.Checked)
            {
                SpeechEngine.SAPIEngine.ToggleKeySpeak(0);
                hotKeySpeakToolStripMenuItem.Checked = false;
            }
            else
            {
                SpeechEngine.SAPIEngine.ToggleKeySpeak(this.HotKey);
                hotKeySpeakToolStripMenuItem.Checked = true;
            }
        }
        #endregion

        #region Main Form Buttons
        private void closeDialogBtn_Click(object sender, EventArgs e)
        {
            // Apply is enabled only after an unsaved change, so OK offers to save only when there
            // is something to save.
            if (this.writeToXml.Enabled)
            {
                writeXML(new Object(), new EventArgs());
            }
            this.Hide();
        }

        /// <summary>
        /// Save the Changes to XML
        /// </summary>
        private void writeXML(object sender, EventArgs e)
        {
            // Answering No keeps Apply enabled, so the changes can still be saved later.
            if (MessageBox.Show("Would you like to save your changes?", "Saving", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            SpeechEngine.SAPIActions.save_to_xml();

            // Disabling Apply marks the library as saved until the next edit enables it again.
            writeToXml.Enabled = false;
        }

        /// <summary>
        /// Form's Resize Event
        /// </summary>
        private void Main_Resize(object sender, System.EventArgs e)
        {
            // The list keeps fixed margins: the height is the form height minus 248 (345 - 97) and
            // the width is the form width minus 208 (484 - 276).
            keywordsActionsList.Height = this.Size.Height - (345 - 97);
            keywordsActionsList.Width = this.Size.Width - (484 - 276);
            // The buttons sit 6 px (555 - 549) below the list. Apply is right-aligned to the list,
            // and OK sits 6 px to the left of Apply.
            removeBtn.Top = keywordsActionsList.Bottom + (555 - 549);
            closeDialogBtn.Top = removeBtn.Top;
            writeToXml.Top = removeBtn.Top;
            closeDialogBtn.Left = keywordsActionsList.Right - writeToXml.Size.Width - closeDialogBtn.Size.Width - 6;
            writeToXml.Left = keywordsActionsList.Right - writeToXml.Size.Width;
            // The smallest size kept is 655 x 467. Below that, the form is set back to it, which
            // raises Resize again; that second pass meets the test, so the list ends at 447 x 219
            // (655 - 208, 467 - 248).
            if (this.Size.Width > 654 && this.Size.Height > 466)
            {
                //Do Nothing
            }
            else
            {
                keywordsActionsList.Width = 446;
                keywordsActionsList.Height = 218;
                this.Width = 655;
                this.Height = 467;
            }
        }

        /// <summary>
        /// The list grows to 3 px plus 22 px (387 - 365) per prefix, and the panel to the list plus
        /// 42. The drop-down starts at 5 px and grows by 17 px (195 - 178) per prefix. With 3
        /// prefixes that gives prefixList 69, panel2 111 and prefixesListView 56. An empty list is
        /// only shown, not resized.
        /// </summary>
        private void DoExpand_PrefixList()
        {
            prefixList.Show();
            if (prefixList.Items.Count > 0)
            {
                prefixList.Height = 3;
                prefixesListView.Height = 5;
                for (int i = 0; i < prefixList.Items.Count; i++)
                {
                    prefixList.Height = prefixList.Size.Height + (387 - 365);
                    panel2.Height = prefixList.Size.Height + 42;
                    Panelbtm_2.Top = prefixList.Bottom;
                    prefixesListView.Height = prefixesListView.Size.Height + (195 - 178);
                }

                PanelmidLeft_2.Height = panel2.Size.Height - 26;
                PanelmidRight_2.Height = panel2.Size.Height - 26;
            }
        }

        /// <summary>
        /// An empty category list is shown but keeps its old size.
        /// </summary>
        private void DoExpand_MenuList()
        {
            menuList.Show();
            if (menuList.Items.Count > 0)
            {
                menuList.Height = 3;
                for (int i = 0; i < menuList.Items.Count; i++)
                {
                    // Same sizing as DoExpand_PrefixList: 3 px plus 22 px per category, with the panel
                    // 42 px taller. Changing PanelBehind_1's height moves panel2 through
                    // Panel2_top_Reposition.
                    menuList.Height = menuList.Size.Height + (387 - 365);
                    PanelBehind_1.Height = menuList.Size.Height + 42;
                    Panelbtm_1.Top = menuList.Bottom;
                }

                // The side borders stop 26 px short of the panel so they don't overlap the top
                // strip. With 6 categories: menuList 135, PanelBehind_1 177, borders 151.
                PanelmidLeft_1.Height = PanelBehind_1.Size.Height - 26;
                PanelmidRight_1.Height = PanelBehind_1.Size.Height - 26;
            }
        }

        #endregion

        private void Panel2_top_Reposition(object sender, System.EventArgs e)
        {
            // Runs on PanelBehind_1.SizeChanged, so the prefix panel always stays 10 px under the
            // category panel whenever that panel grows or collapses.
            panel2.Top = PanelBehind_1.Bottom + 10;
        }

        #region Menu List Controls

        /// <summary>
        /// Drop-down the menu list (The Type of Commands)
        /// </summary>
        private void listHide_Btn_Click(object sender, System.EventArgs e)
        {
            // Collapsing pins the bottom strip under the title strip and shrinks the panel to 40
            // px. Expanding recomputes the size from the item count.
            if (menuList.Visible == true)
            {
                Panelbtm_1.Top = Paneltop_1.Bottom;
                PanelBehind_1.Height = 40;
                menuList.Hide();
                Panelhide_1.Image = global::Veldanex.Properties.Resources.arrowdown;
            }
            else
            {
                DoExpand_MenuList();
                Panelhide_1.Image = global::Veldanex.Properties.Resources.arrow;
            }
        }

        private void prefixHide_Btn_Click(object sender, System.EventArgs e)
        {
            // This is the same collapse-and-expand rule as the category panel, applied to the
            // prefix panel.
            if (prefixList.Visible == true)
            {
                Panelbtm_2.Top = Paneltop_2.Bottom;
                panel2.Height = 40;
                prefixList.Hide();
                Panelhide_2.Image = global::Veldanex.Properties.Resources.arrowdown;
            }
            else
            {
                DoExpand_PrefixList();
                Panelhide_2.Image = global::Veldanex.Properties.Resources.arrow;
            }
        }
        private void Panelhide_1_MouseLeave(object sender, EventArgs e)
        {
            // Focus goes back to the category list when the mouse leaves the button.
            this.menuList.Focus();
        }
        private void Panel1_EditBtn_MouseLeave(object sender, System.EventArgs e)
        {
            this.menuList.Focus();
        }

        /// <summary>
        /// The name (field 1) of each type is added once for each run of consecutive entries with
        /// the same id (field 0). Entries whose third field is empty are skipped. For example,
        /// "1+Music+Play", "1+Music+Open", "2+E-Mail+" gives only "Music": E-Mail is skipped
        /// because of its empty third field. Only neighbouring duplicates are merged.
        /// </summary>
        private void fillMenuList()
        {
            string Prev_Type = string.Empty;
            this.menuList.Items.Clear();

            // "0+type+active";
            foreach (string S in types)
            {

                string[] H = S.Split('+');
                if (Prev_Type == H[0] || H[2] == "")
                {
                    continue;
                }
                this.menuList.Items.Add(H[1]);
                Prev_Type = H[0];


            }

        }
        #endregion

        /// <summary>
        /// The focused item's text is matched against field 1 of each type, and the first match
        /// wins. CurrentType is set before populateWordsList because that method reads CurrentType
        /// for the prefix lists. When the selection count is not 1, for example while the selection
        /// is being cleared, nothing is found and the error text is shown.
        /// </summary>
        private void menuList_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool Found = false;

            if (menuList.SelectedIndices.Count == 1)
            {
                foreach (string S in types)
                {
                    string[] H = S.Split('+');
                    if (H[1] == menuList.FocusedItem.Text)
                    {
                        CurrentType = int.Parse(H[0]);
                        populateWordsList(int.Parse(H[0]));
                        Found = true;
                        break;
                    }
                }
                // CurrentTypeName was refreshed inside populateWordsList, so the header shows the
                // new category in upper case.
                this.currentTypeLbl.Text = CurrentTypeName.ToUpper();
            }

            if (Found == false)
            {
                statusStrip.Text = "Could not find the specified Type.";
            }
        }

        #region TextBox Events

        /// <summary>
        /// Show the menu list if it is not showing - else hide it
        /// </summary>
        private void Panelhide_3_Click(object sender, System.EventArgs e)
        {
            // The header arrow of the entry panel toggles the category list, not its own panel.
            if (menuList.Visible == true)
            {
                Panelbtm_1.Top = Paneltop_1.Bottom;
                PanelBehind_1.Height = 40;
                menuList.Hide();
                Panelhide_1.Image = global::Veldanex.Properties.Resources.arrowdown;
            }
            else
            {
                DoExpand_MenuList();
                Panelhide_1.Image = global::Veldanex.Properties.Resources.arrow;
            }
        }

        private void keywordsInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves from the keyword box to the action box, and Enter there adds the entry.
            if (e.KeyChar == '\r')
            {
                ActionInput.Focus();
            }
        }

        private void ActionInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                addToList_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Write data to the List (keywordsActionsList)
        /// </summary>
        /// <param name="s">ListView to import the data from</param>
        private void handleImport(ref System.Windows.Forms.ListView s)
        {

            // "0+name+active";
            string[] entry = new string[7];
            string prefixString = string.Empty;
            int i = 0;
            foreach (ListViewItem lvi in s.Items)
            {
                prefixString = string.Empty;
                i = 0;
                entry[0] = lvi.Text.Trim() + " - " + lvi.SubItems[1].Text.Trim();
                entry[1] = lvi.SubItems[2].Text;
                // Imported entries always use the language "en-US" and the active flag "1",
                // whatever LangOption shows.
                entry[2] = "1";
                entry[3] = this.CurrentType.ToString();
                entry[4] = "en-US";
                entry[5] = "1";

                i = 0;
                // One digit per prefix, joined by ';'. For example, prefixes checked, unchecked,
                // checked give "1;0;1".
                foreach (ListViewItem lvitm in this.prefixesListView.Items)
                {
                    prefixString = prefixString + (lvitm.Checked ? "1" : "0");
                    if (i < this.prefixesListView.Items.Count - 1)
                    {
                        prefixString = prefixString + ";";
                    }
                    i++;
                }
                entry[6] = prefixString;

                // keywordsActionsList sorts ascending, so an inserted row may not stay at index 0.
                // It is found again by its text before its columns are added.
                keywordsActionsList.Items.Insert(0, entry[0], 0);

                //Find the item with the keyword name
                i = keywordsActionsList.FindItemWithText(entry[0]).Index;

                //Add the sub items
                keywordsActionsList.Items[i].SubItems.Add(entry[1]);
                keywordsActionsList.Items[i].SubItems.Add(entry[4]);
                keywordsActionsList.Items[i].SubItems.Add(entry[5]);

                //Add the words location to the Global keyvalue
                SpeechEngine.SAPIActions.words = entry;

                //Refresh listview
                keywordsActionsList.Refresh();
            }
            // Apply is enabled even when the source list was empty.
            writeToXml.Enabled = true;
        }

        private void addToList_Click(object sender, System.EventArgs e)
        {
            handleAddition();
        }

        /// <summary>
        /// Add new item to the $CurrentType list
        /// </summary>
        private void handleAddition()
        {

            // Entries use the same 7-field layout as handleImport, but take the keyword and action
            // as typed and the language from LangOption.
            string[] entry = new string[7];
            string prefixString = string.Empty;

            // Only input with both boxes empty is rejected; either field alone may be blank.
            if (keywordsInput.Text == "" && ActionInput.Text == "")
            {
                //Bad data
                return;
            }

            //Setup the entry for SpeechEngine.SAPIActions             
            entry[0] = keywordsInput.Text;
            entry[1] = ActionInput.Text;
            entry[2] = "1";
            entry[3] = this.CurrentType.ToString();
            entry[4] = this.LangOption.Text;
            entry[5] = "1";
            // The same "1;0;1"-style mask as in handleImport, built from the prefix drop-down's
            // check boxes.
            for (int i = 0; i < this.prefixesListView.Items.Count; i++)
            {
                prefixString = prefixString + (this.prefixesListView.Items[i].Checked ? "1" : "0");
                if (i < this.prefixesListView.Items.Count - 1)
                {
                    prefixString = prefixString + ";";
                }
            }
            entry[6] = prefixString;

            //Insert them into the listView (new Items don't have the addition time... so no need for shifting)
            keywordsActionsList.Items.Insert(0, entry[0], 0);

            ///Find the item with the keyword name
            int i2 = keywordsActionsList.FindItemWithText(entry[0]).Index;

            //Add the sub items
            keywordsActionsList.Items[i2].SubItems.Add(entry[1]);
            keywordsActionsList.Items[i2].SubItems.Add(entry[4]);
            keywordsActionsList.Items[i2].SubItems.Add(entry[5]);

            //Add the words location to the Global key
            SpeechEngine.SAPIActions.words = entry;

            //Refresh listview
            keywordsActionsList.Refresh();

            //We want to make sure the user is aware he has changed the data.
            writeToXml.Enabled = true;

            //And make sure we avoid duplicate add
            keywordsInput.Text = "";
            // Both boxes are cleared and focus returns to the keyword box, ready for the next
            // entry.
            ActionInput.Text = "";

            keywordsInput.Focus();
        }
        #endregion

        /// <summary>
        /// Easier structure to change the Position of the Dropdownlist
        /// </summary>
        private void prefixesBtn_Click(object sender, System.EventArgs e)
        {
            // Toggles the prefix drop-down that feeds the prefix mask of new entries.
            if (prefixesListView.Visible)
            {
                prefixesListView.Visible = false;

                return;
            }

            prefixesListView.Visible = true;
        }
        /// <summary>
        /// Show the action of the entry under the mouse as a tooltip.
        /// </summary>
        private void keywordsActionsList_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove can fire without movement; skipping an unchanged point avoids resetting
            // the tooltip.
            if (e.Location == prev_loc)
            {
                return;
            }
            prev_loc = e.Location;
            ListViewItem item = keywordsActionsList.GetItemAt(e.X, e.Y);
            if (item == null)
            {
                this.tooltip.RemoveAll();
            }
            else
            {
                // The tooltip shows the action column (sub-item 1) of the row under the cursor,
                // found again by its text. Empty space clears all tooltips.
                this.tooltip.SetToolTip(this.keywordsActionsList, keywordsActionsList.FindItemWithText(item.Text).SubItems[1].Text);
            }
        }

        private void toggleSuspend_Click(object sender, EventArgs e)
        {
            try
            {
                // The status message reflects the state before the flip: "1" reports a suspension,
                // anything else a resume.
                if (keywordsActionsList.FocusedItem.SubItems[3].Text == "1")
                {
                    statusStrip.Text = "Suspended entry : " + keywordsActionsList.FocusedItem.Text;
                }
                else
                {
                    statusStrip.Text = "Resumed entry : " + keywordsActionsList.FocusedItem.Text;
                }
                SpeechEngine.SAPIActions.toggleSuspend(keywordsActionsList.FocusedItem.Text);
                // The active column flips: "0" becomes "1", and any other value becomes "0".
                if (keywordsActionsList.FocusedItem.SubItems[3].Text == "0")
                {
                    keywordsActionsList.FocusedItem.SubItems[3].Text = "1";
                }
                else
                {
                    keywordsActionsList.FocusedItem.SubItems[3].Text = "0";
                }

                string[] res;
                int i = 0;
                // The cached keyword string with the same keyword and action gets the new flag in
                // field 5 and is rebuilt with '+'. For example, "mail+mailto:x+1+3+en-US+1+1;1"
                // becomes "mail+mailto:x+1+3+en-US+0+1;1". The counter is raised before the
                // comparison, so the index written is the 1-based position of the match.
                foreach (string G in speechKeywords)
                {
                    res = G.Split('+');
                    i++;
                    if (res[0] == keywordsActionsList.FocusedItem.SubItems[0].Text
                        && res[1] == keywordsActionsList.FocusedItem.SubItems[1].Text)
                    {
                        res[5] = keywordsActionsList.FocusedItem.SubItems[3].Text;
                        speechKeywords[i] = "";
                        for (int o = 0; o < res.Length; o++)
                        {
                            if (o < res.Length - 1)
                            {
                                speechKeywords[i] += res[o] + "+";
                            }
                            else
                            {
                                speechKeywords[i] += res[o];
                            }
                        }
                        break;
                    }
                }

                this.writeToXml.Enabled = true;
            }
            catch
            {
                // Any failure on the way, including having no focused row, ends in this one
                // message box.
                MessageBox.Show("Failed to disable!");
            }
        }

        /// <summary>
        /// Releases the designer container and then the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void keywordsActionsList_EditEnd(object sender, Vista_Api.SubItemEndEditingEventArgs e)
        {

            //"0+name+active";
            string[] newEntry = new string[7];
            string prefixString = string.Empty;
            // The old keyword is captured before column 0 can be overwritten, so a rename can
            // still identify the entry being replaced.
            string oldText = keywordsActionsList.Items[e.Item.Index].Text;
            int i = 0;

            // "0+name+active+menuItemTypeID+LANG;
            newEntry[0] = keywordsActionsList.Items[e.Item.Index].Text;
            newEntry[1] = keywordsActionsList.Items[e.Item.Index].SubItems[1].Text;
            newEntry[2] = "1";
            newEntry[3] = this.CurrentType.ToString();
            newEntry[4] = keywordsActionsList.Items[e.Item.Index].SubItems[2].Text;
            newEntry[5] = keywordsActionsList.Items[e.Item.Index].SubItems[3].Text;
            // Only the edited column takes the editor's text; the other fields keep the row's
            // current values.
            switch (e.SubItem)
            {
                case 0:
                    //changing the keyword (first entry)
                    newEntry[0] = e.DisplayText;
                    break;
                case 1:
                    //changing the action
                    newEntry[1] = e.DisplayText;
                    break;
                case 2:
                    //change the lang
                    newEntry[4] = e.DisplayText;
                    break;
                case 3:
                    //change the active state
                    newEntry[5] = e.DisplayText;
                    break;
            }


            // Every prefix of the current category is marked "1". With 3 prefixes the mask is
            // "1;1;1", whatever was stored before.
            for (i = 0; i < this.prefixList.Items.Count; i++)
            {
                //Right now, edit isn't available for prefixing, seems only a concern for voice.
                prefixString += "1";
                if (i < this.prefixList.Items.Count - 1)
                {
                    prefixString += ";";
                }
            }
            newEntry[6] = prefixString;

            //Remove and insert to make sure we see the change
            SpeechEngine.SAPIActions.word = oldText;
            // word receives the old keyword first, then words receives the rebuilt entry. The
            // order matters because word still holds the keyword from before a rename.
            SpeechEngine.SAPIActions.words = newEntry; //There is a != sanity check

            //Display the change
            keywordsActionsList.Refresh();

            //Flag Write to XML state
            writeToXml.Enabled = true;

        }

        private void removeBtn_Click(object sender, EventArgs e)
        {
            removeWord(false);
        }

        /// <summary>
        /// Every key press in the list goes to removeWord, whatever the character. The confirmation
        /// dialog is the only gate.
        /// </summary>
        private void keywordsActionsList_KeyPress(object sender, KeyPressEventArgs e)
        {
            removeWord(true);
        }
        /// <summary>
        /// Remove Entry in the list
        /// </summary>
        private void removeWord(bool keychar)
        {
            // Removal is refused when every row is selected, which also covers an empty list. With
            // rows but no selection, SelectedItems[0] throws and the catch reports the error.
            if (keywordsActionsList.Items.Count == keywordsActionsList.SelectedItems.Count)
            {
                statusStrip.Text = "Cannot remove the last entry from the list";
                return;
            }

            try
            {
                if (MessageBox.Show("Are you sure you want to remove this element?", "Removing...", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }


                //focus's index
                int fIndex = keywordsActionsList.SelectedItems[0].Index;

                //Remove it out of our linkedlist
                foreach (ListViewItem lvi in keywordsActionsList.SelectedItems)
                {
                    // Each selected keyword is passed to SAPIActions.word and then removed from
                    // the grid.
                    SpeechEngine.SAPIActions.word = lvi.Text;

                    //Remove it out of the ListView
                    lvi.Remove();
                }
                // When the last rows are removed, the row that is now last takes the focus.
                keywordsActionsList.Items[Math.Min(fIndex, keywordsActionsList.Items.Count - 1)].Focused = true;

                writeToXml.Enabled = true;
            }
            catch
            {
                statusStrip.Text = "Error in removing entry.";
            }
        }

        /// <summary>
        /// Refresh the listView with the specific data
        /// </summary>
        private void populateWordsList(int selectedIndex)
        {
            // Rows come from speechKeywords entries whose field 3 equals selectedIndex. The prefix
            // lists follow CurrentType instead; every caller here either passes CurrentType or
            // sets it first. A non-numeric field 3 makes int.Parse throw.
            keywordsActionsList.Items.Clear();
            this.prefixesListView.Items.Clear();

            ///
            /// load the types based on the SpeechEngine.SAPIActions.TransmitTypeList output
            /// this is so we aren't required to edit this file.
            if (notLoaded)
            {
                fillMenuList();
            }
            notLoaded = false;

            //"0+name+active+type";
            string[] entry;
            int i = 0;

            foreach (string S in speechKeywords)
            {
                entry = S.Split('+');
                if (int.Parse(entry[3]) == selectedIndex)
                {
                    keywordsActionsList.Items.Insert(0, entry[0], 0); //column[0] = Keyword
                    //Find the item with the keyword name
                    i = keywordsActionsList.FindItemWithText(entry[0]).Index;
                    //Add the sub items
                    keywordsActionsList.Items[i].SubItems.Add(entry[1]); //column[1] = Action
                    // An empty language field is shown as "en-US".
                    keywordsActionsList.Items[i].SubItems.Add(entry[4] != "" ? entry[4] : "en-US"); //column[2] = Lang
                    keywordsActionsList.Items[i].SubItems.Add(entry[5]);

                }
            }

            bool grabbed = false;
            this.prefixList.Items.Clear();
            i = 0;
            // Field 2 of each type entry with the current id becomes one prefix, shown in
            // prefixList and added checked to the drop-down. Field 1 of the first match becomes
            // CurrentTypeName.
            foreach (string S in types)
            {
                if (int.Parse(S.Split('+')[0]) == this.CurrentType)
                {
                    this.prefixList.Items.Add(S.Split('+')[2]);
                    this.prefixesListView.Items.Add(S.Split('+')[2]);
                    this.prefixesListView.Items[i].Checked = true;
                    i++;
                    if (!grabbed)
                    {
                        this.CurrentTypeName = S.Split('+')[1];
                        grabbed = true;
                    }
                }
            }

            DoExpand_PrefixList();
            this.statusStrip.Text = "Currently showing " + this.CurrentTypeName + ".";
            int Right_Reference = this.actionLbl.Right;
            // The action label and the Browse and Add More buttons change with the lower-cased
            // category name. Any other name leaves the label, the buttons and browserFilter as
            // they were.
            switch (CurrentTypeName.ToLower())
            {
                case "e-mail":
                    this.actionLbl.Text = "E-Mail:";
                    this.browse.Visible = false;
                    this.addMore.Visible = false;
                    break;
                case "favourites":
                    this.actionLbl.Text = "URL:";
                    this.browse.Visible = false;
                    this.addMore.Visible = false;
                    break;
                case "music":
                    this.actionLbl.Text = "Path:";
                    this.browserFilter = "MP3 Files (*.mp3)|*.mp3";
                    this.browse.Visible = true;
                    this.addMore.Visible = true;
                    break;
                case "movies":
                    this.actionLbl.Text = "Path:";
                    this.browserFilter = "";
                    this.browse.Visible = true;
                    this.addMore.Visible = false;
                    break;
                case "keyboard keys":
                    this.actionLbl.Text = "Keys ASCII:";
                    this.browse.Visible = false;
                    this.addMore.Visible = false;
                    break;
                case "applications":
                    this.actionLbl.Text = "Path:";
                    this.browse.Visible = true;
                    this.browserFilter = "Executable Files (*.exe)|*.exe";
                    this.addMore.Visible = false;
                    break;
                default:
                    break;
            }
            // The label is right-aligned to its old right edge. In the designer layout that edge
            // is 78 + 32 = 110, so a wider text such as "Keys ASCII:" moves Left further left.
            this.actionLbl.Left = Right_Reference - this.actionLbl.Size.Width;
        }

        #region Hotkey settings

        /// <summary>
        /// These properties can be set only from this class or classes that derive from it. HotKey
        /// is read by StatusBar, toggleHotKeySpeak and writeSettings.
        /// </summary>
        public int HotKey
        {
            get { return _hK; }
            protected set { _hK = value; }
        }

        public string Language
        {
            get { return _lang; }
            protected set { _lang = value; }
        }

        public bool firstrunBool
        {
            get { return _firstrun; }
            protected set { _firstrun = value; }
        }

        public int HotKeyActive
        {
            get { return _hKactive; }
            protected set { _hKactive = value; }
        }

        public int CurrentType
        {
            get { return _currType; }
            protected set { _currType = value; }
        }

        public bool NotLoaded
        {
            get { return notLoaded; }
            protected set { notLoaded = value; }
        }

        public string CurrentTypeName
        {
            get { return namecurrent; }
            protected set { namecurrent = value; }
        }

        public string BrowseFilter
        {
            get { return browserFilter; }
            protected set { browserFilter = value; }
        }

        /// <summary>
        /// Convert String to VK and hand it off to the StatusBar
        /// </summary>
        private void StatusBar()
        {
            // Each constant is checked against HotKey, and at most one can match. An unknown key,
            // or 0, leaves the caption empty; 0xA2 gives "L-Ctrl".
            string HotKey_caption = string.Empty;

            if (VK_LEFT == HotKey)
            {
                HotKey_caption = "Left Arrow";
            }
            if (VK_UP == HotKey)
            {
                HotKey_caption = "Up Arrow";
            }
            if (VK_DOWN == HotKey)
            {
                HotKey_caption = "Down Arrow";
            }
            if (VK_RIGHT == HotKey)
            {
                HotKey_caption = "Right Arrow";
            }
            if (VK_RCONTROL == HotKey)
            {
                HotKey_caption = "R-Ctrl";
            }
            if (VK_LCONTROL == HotKey)
            {
                HotKey_caption = "L-Ctrl";
            }
            if (VK_LSHIFT == HotKey)
            {
                HotKey_caption = "L-Shift";
            }
            if (VK_RSHIFT == HotKey)
            {
                HotKey_caption = "R-Shift";
            }
            if (VK_CAPSLOCK == HotKey)
            {
                HotKey_caption = "Caps Lock (hold)";
            }
            StatusHotKeyLbl.Text = HotKey_caption;
        }

        #endregion

        private void browse_Click(object sender, EventArgs e)
        {
            Vista_Api.OpenFileDialog OD_file = new Vista_Api.OpenFileDialog();
            // With no filter set, the dialog keeps its own default filter.
            if (BrowseFilter != "")
                OD_file.Filter = BrowseFilter;
            if (OD_file.ShowDialog() == DialogResult.OK)
            {
                // Only a confirmed choice replaces the action box text.
                ActionInput.Text = OD_file.FileName;
            }
        }

        private void prefixesListView_Opening(object sender, CancelEventArgs e)
        {

        }

        private void Panel2_EditMenu_Opening(object sender, CancelEventArgs e)
        {

        }

        private void newPrefixToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void activatedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same toggle runs from the menu item and from the engine's ToggleBrowsingMode
            // event.
            toggleBrowsingModule();
        }
        /// <summary>
        /// The bool is there only to fit SafeWriteToFormDelegate&lt;bool&gt;; the value is not
        /// used.
        /// </summary>
        private void toggleBrowsingModule(bool active)
        {
            toggleBrowsingModule();
        }
        private void toggleBrowsingModule()
        {
            try
            {
                // The engine is toggled first, and its flags are read afterwards. The tick is set
                // only when it was off and BrowserModActive is now true; every other case clears
                // it.
                SpeechEngine.SAPIActions.toggleBrowserModule();
                if (!activatedToolStripMenuItem.Checked && SpeechEngine.SAPIEngine.BrowserModActive)
                {
                    activatedToolStripMenuItem.Checked = true;
                    SAPIActions_Notify("Vocal Browsing Enabled");
                }
                else
                {
                    activatedToolStripMenuItem.Checked = false;
                    // A failed activation is reported once, and the flag is cleared so the next
                    // toggle reports normally.
                    if (SpeechEngine.SAPIEngine.BrowserActivateFailed)
                    {
                        SAPIActions_Notify("Vocal Browsing Disabled - IE Not Open");
                        SpeechEngine.SAPIEngine.BrowserActivateFailed = false;
                    }
                    else
                    {
                        SAPIActions_Notify("Vocal Browsing Disabled");
                    }


                }
            }
            catch (Exception ex)
            {
                // The rethrown exception carries only the original message.
                throw new Exception(ex.Message);
            }
        }

        private void Panel1_EditBtn_Click(object sender, EventArgs e)
        {
            this.Panel1_EditBtn.ContextMenuStrip.Show(this.Panel1_EditBtn, new Point(this.Panel1_EditBtn.Top, this.Panel1_EditBtn.Height));
            return;
        }

        private void newCategoryToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clicking the hotkey caption in the status bar opens the same dialog as the Change Hotkey
        /// menu item.
        /// </summary>
        private void StatusHotKeyLbl_Click(object sender, EventArgs e)
        {
            hotkey.Show();
        }

        private void addMore_Click(object sender, EventArgs e)
        {
            // The dialog receives the keywords already shown. Do_importMusic is attached only
            // while the modal dialog is open and removed once ShowDialog returns. Removing with a
            // new delegate works because delegates compare equal by target and method.
            List<string> sl = this.listedKeywords();
            this.addmore = new AddMore(ref sl);
            addmore.SaveListView += new GenericEventHandler<System.Windows.Forms.ListView>(this.Do_importMusic);
            addmore.ShowDialog(this);
            addmore.SaveListView -= new GenericEventHandler<System.Windows.Forms.ListView>(this.Do_importMusic);
        }

        private List<string> listedKeywords()
        {
            // Keywords come from the grid, so only the current category's entries are listed.
            List<string> keywords = new List<string>();
            foreach (ListViewItem item in this.keywordsActionsList.Items)
            {
                keywords.Add(item.Text);
            }
            return keywords;
        }

        /// <summary>
        /// Builds every control and wires most events, including Load, Resize, FormClosing, the
        /// tray icon, the menus, SubItemEndEditing and PanelBehind_1.SizeChanged. prefixesListView
        /// starts with three checked prefixes: "Open", "Go to" and "Navigate to". The form is
        /// TopMost, has no maximise box and starts centred on the screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Open");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Go to");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Navigate to");
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.VeldaNex_strip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Options = new System.Windows.Forms.ToolStripMenuItem();
            this.vocalBrowsingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activatedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hotKeyRoot = new System.Windows.Forms.ToolStripMenuItem();
            this.hotKeySpeakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeHotkeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toggleDictation_strip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Exit_strip = new System.Windows.Forms.ToolStripMenuItem();
            this.VeldaNexFlasher = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.about = new System.Windows.Forms.Label();
            this.cmb_activeEdit = new System.Windows.Forms.ComboBox();
            this.cmb_langEdit = new System.Windows.Forms.ComboBox();
            this.txt_TitleEdit = new System.Windows.Forms.TextBox();
            this.txt_GroupEdit = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Panelbtm_2 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.prefixList = new Vista_Api.ListView();
            this.choiceColumn = new System.Windows.Forms.ColumnHeader();
            this.PanelmidRight_2 = new System.Windows.Forms.Panel();
            this.PanelmidLeft_2 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.Paneltop_2 = new System.Windows.Forms.Panel();
            this.button4 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.Panelhide_2 = new System.Windows.Forms.Button();
            this.Panel2_EditBtn = new System.Windows.Forms.Button();
            this.panel19 = new System.Windows.Forms.Panel();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.addMore = new System.Windows.Forms.Button();
            this.prefixesListView = new Vista_Api.ListView();
            this.prefixColumn = new System.Windows.Forms.ColumnHeader();
            this.browse = new System.Windows.Forms.Button();
            this.prefixesBtn = new System.Windows.Forms.Button();
            this.prefixCombo = new System.Windows.Forms.ComboBox();
            this.prefixLbl = new System.Windows.Forms.Label();
            this.VoiceCmdLbl = new System.Windows.Forms.Label();
            this.actionLbl = new System.Windows.Forms.Label();
            this.LangOption = new System.Windows.Forms.ComboBox();
            this.Panelbtm_3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.PanelRight_3 = new System.Windows.Forms.Panel();
            this.PanelLeft_3 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.Paneltop_3 = new System.Windows.Forms.Panel();
            this.currentTypeLbl = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.panelStatus = new System.Windows.Forms.Label();
            this.Panelhide_3 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.panel11 = new System.Windows.Forms.Panel();
            this.keywordsInput = new System.Windows.Forms.TextBox();
            this.ActionInput = new System.Windows.Forms.TextBox();
            this.addToList = new System.Windows.Forms.Button();
            this.saveBtn = new System.Windows.Forms.Button();
            this.PanelBehind_1 = new System.Windows.Forms.Panel();
            this.Panelbtm_1 = new System.Windows.Forms.Panel();
            this.PanelbtmRight_1 = new System.Windows.Forms.Panel();
            this.PanelbtmLeft_1 = new System.Windows.Forms.Panel();
            this.menuList = new Vista_Api.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.PanelmidRight_1 = new System.Windows.Forms.Panel();
            this.PanelmidLeft_1 = new System.Windows.Forms.Panel();
            this.PaneltopRight_1 = new System.Windows.Forms.Panel();
            this.Paneltop_1 = new System.Windows.Forms.Panel();
            this.Panelicon_1 = new System.Windows.Forms.Button();
            this.MenuTitleLbl = new System.Windows.Forms.Label();
            this.Panelhide_1 = new System.Windows.Forms.Button();
            this.PaneltopLeft_1 = new System.Windows.Forms.Panel();
            this.Panel1_EditBtn = new System.Windows.Forms.Button();
            this.Panel1_EditMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newCategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.veldanexIcon = new System.Windows.Forms.Label();
            this.closeDialogBtn = new System.Windows.Forms.Button();
            this.writeToXml = new System.Windows.Forms.Button();
            this.removeBtn = new System.Windows.Forms.Button();
            this.keywordsActionsList = new Vista_Api.ListView();
            this.columnYouOrder = new System.Windows.Forms.ColumnHeader();
            this.columnVeldaNexAction = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.column_state = new System.Windows.Forms.ColumnHeader();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusStrip = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusHotKeyLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.Panel2_EditMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newPrefixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.label3 = new System.Windows.Forms.Label();
            this.VeldaNex_strip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.Panelbtm_2.SuspendLayout();
            this.Paneltop_2.SuspendLayout();
            this.Panel3.SuspendLayout();
            this.Panelbtm_3.SuspendLayout();
            this.Paneltop_3.SuspendLayout();
            this.PanelBehind_1.SuspendLayout();
            this.Panelbtm_1.SuspendLayout();
            this.Paneltop_1.SuspendLayout();
            this.Panel1_EditMenu.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.Panel2_EditMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.VeldaNex_strip;
            this.notifyIcon1.Icon = (System.Drawing.Icon)resources.GetObject("notifyIcon1.Icon");
            this.notifyIcon1.Text = "Veldanex Vocal Shortcuts";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // VeldaNex_strip
            // 
            this.VeldaNex_strip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.Options,
                this.vocalBrowsingToolStripMenuItem,
                this.hotKeyRoot,
                this.reloadToolStripMenuItem,
                this.toggleDictation_strip,
                this.toolStripSeparator1,
                this.Exit_strip});
            this.VeldaNex_strip.Name = "VeldaNex_strip";
            this.VeldaNex_strip.Size = new System.Drawing.Size(170, 142);
            this.VeldaNex_strip.Text = "Exit";
            this.VeldaNex_strip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Do_stripMouseClick);
            this.VeldaNex_strip.Opening += new System.ComponentModel.CancelEventHandler(this.VeldaNex_strip_Opening);
            this.VeldaNex_strip.MouseLeave += new System.EventHandler(this.Do_stripMouseLeave);
            // 
            // Options
            // 
            this.Options.Name = "Options";
            this.Options.Size = new System.Drawing.Size(169, 22);
            this.Options.Text = "Customize Library";
            this.Options.Click += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // vocalBrowsingToolStripMenuItem
            // 
            this.vocalBrowsingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.activatedToolStripMenuItem});
            this.vocalBrowsingToolStripMenuItem.Name = "vocalBrowsingToolStripMenuItem";
            this.vocalBrowsingToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.vocalBrowsingToolStripMenuItem.Text = "Vocal Browsing";
            // 
            // activatedToolStripMenuItem
            // 
            this.activatedToolStripMenuItem.Name = "activatedToolStripMenuItem";
            this.activatedToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.activatedToolStripMenuItem.Text = "Activated";
            this.activatedToolStripMenuItem.Click += new System.EventHandler(this.activatedToolStripMenuItem_Click);
            // 
            // hotKeyRoot
            // 
            this.hotKeyRoot.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.hotKeySpeakToolStripMenuItem,
                this.changeHotkeyToolStripMenuItem});
            this.hotKeyRoot.Name = "hotKeyRoot";
            this.hotKeyRoot.Size = new System.Drawing.Size(169, 22);
            this.hotKeyRoot.Text = "HotKey";
            // 
            // hotKeySpeakToolStripMenuItem
            // 
            this.hotKeySpeakToolStripMenuItem.Name = "hotKeySpeakToolStripMenuItem";
            this.hotKeySpeakToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.hotKeySpeakToolStripMenuItem.Text = "Activated";
            this.hotKeySpeakToolStripMenuItem.Click += new System.EventHandler(this.hotKeySpeakToolStripMenuItem_Click);
            // 
            // changeHotkeyToolStripMenuItem
            // 
            this.changeHotkeyToolStripMenuItem.Name = "changeHotkeyToolStripMenuItem";
            this.changeHotkeyToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.changeHotkeyToolStripMenuItem.Text = "Change Hotkey...";
            this.changeHotkeyToolStripMenuItem.Click += new System.EventHandler(this.changeHotKey_click);
            // 
            // reloadToolStripMenuItem
            // 
            this.reloadToolStripMenuItem.Name = "reloadToolStripMenuItem";
            this.reloadToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.reloadToolStripMenuItem.Text = "Reload";
            this.reloadToolStripMenuItem.Click += new System.EventHandler(this.reload_Click);
            // 
            // toggleDictation_strip
            // 
            this.toggleDictation_strip.Name = "toggleDictation_strip";
            this.toggleDictation_strip.Size = new System.Drawing.Size(169, 22);
            this.toggleDictation_strip.Text = "Suspend";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(166, 6);
            // 
            // Exit_strip
            // 
            this.Exit_strip.Name = "Exit_strip";
            this.Exit_strip.Size = new System.Drawing.Size(169, 22);
            this.Exit_strip.Text = "Exit";
            this.Exit_strip.Click += new System.EventHandler(this.exit_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::Veldanex.Properties.Resources.background;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.about);
            this.panel1.Controls.Add(this.cmb_activeEdit);
            this.panel1.Controls.Add(this.cmb_langEdit);
            this.panel1.Controls.Add(this.txt_TitleEdit);
            this.panel1.Controls.Add(this.txt_GroupEdit);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.Panel3);
            this.panel1.Controls.Add(this.PanelBehind_1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.veldanexIcon);
            this.panel1.Controls.Add(this.closeDialogBtn);
            this.panel1.Controls.Add(this.writeToXml);
            this.panel1.Controls.Add(this.removeBtn);
            this.panel1.Controls.Add(this.keywordsActionsList);
            this.panel1.Controls.Add(this.statusStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(768, 555);
            this.panel1.TabIndex = 11;
            // 
            // about
            // 
            this.about.AutoSize = true;
            this.about.Location = new System.Drawing.Point(9, 51);
            this.about.Name = "about";
            this.about.Size = new System.Drawing.Size(164, 13);
            this.about.TabIndex = 34;
            this.about.Text = "Design credits to pageflakes.com";
            // 
            // cmb_activeEdit
            // 
            this.cmb_activeEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_activeEdit.FormattingEnabled = true;
            this.cmb_activeEdit.Items.AddRange(new object[] {
                "1",
                "0"});
            this.cmb_activeEdit.Location = new System.Drawing.Point(724, 178);
            this.cmb_activeEdit.Name = "cmb_activeEdit";
            this.cmb_activeEdit.Size = new System.Drawing.Size(44, 21);
            this.cmb_activeEdit.TabIndex = 33;
            this.cmb_activeEdit.Visible = false;
            // 
            // cmb_langEdit
            // 
            this.cmb_langEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_langEdit.FormattingEnabled = true;
            this.cmb_langEdit.Items.AddRange(new object[] {
                "en-US",
                "en-UK",
                "fr-CA",
                "fr-FR",
                "es-MX",
                "es-SP"});
            this.cmb_langEdit.Location = new System.Drawing.Point(637, 178);
            this.cmb_langEdit.Name = "cmb_langEdit";
            this.cmb_langEdit.Size = new System.Drawing.Size(81, 21);
            this.cmb_langEdit.TabIndex = 28;
            this.cmb_langEdit.Visible = false;
            // 
            // txt_TitleEdit
            // 
            this.txt_TitleEdit.Location = new System.Drawing.Point(400, 179);
            this.txt_TitleEdit.Name = "txt_TitleEdit";
            this.txt_TitleEdit.Size = new System.Drawing.Size(193, 20);
            this.txt_TitleEdit.TabIndex = 32;
            this.txt_TitleEdit.Visible = false;
            // 
            // txt_GroupEdit
            // 
            this.txt_GroupEdit.Location = new System.Drawing.Point(191, 179);
            this.txt_GroupEdit.Name = "txt_GroupEdit";
            this.txt_GroupEdit.Size = new System.Drawing.Size(193, 20);
            this.txt_GroupEdit.TabIndex = 31;
            this.txt_GroupEdit.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.Panelbtm_2);
            this.panel2.Controls.Add(this.prefixList);
            this.panel2.Controls.Add(this.PanelmidRight_2);
            this.panel2.Controls.Add(this.PanelmidLeft_2);
            this.panel2.Controls.Add(this.panel17);
            this.panel2.Controls.Add(this.Paneltop_2);
            this.panel2.Location = new System.Drawing.Point(4, 253);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(177, 91);
            this.panel2.TabIndex = 19;
            // 
            // Panelbtm_2
            // 
            this.Panelbtm_2.BackgroundImage = global::Veldanex.Properties.Resources.panel_bottom;
            this.Panelbtm_2.Controls.Add(this.panel13);
            this.Panelbtm_2.Controls.Add(this.panel14);
            this.Panelbtm_2.Location = new System.Drawing.Point(0, 75);
            this.Panelbtm_2.Name = "Panelbtm_2";
            this.Panelbtm_2.Size = new System.Drawing.Size(176, 14);
            this.Panelbtm_2.TabIndex = 12;
            // 
            // panel13
            // 
            this.panel13.BackgroundImage = global::Veldanex.Properties.Resources.panel_bottom_border2;
            this.panel13.Location = new System.Drawing.Point(174, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(3, 14);
            this.panel13.TabIndex = 1;
            // 
            // panel14
            // 
            this.panel14.BackgroundImage = global::Veldanex.Properties.Resources.panel_bottom_border;
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(3, 14);
            this.panel14.TabIndex = 0;
            // 
            // prefixList
            // 
            this.prefixList.AllowColumnReorder = true;
            this.prefixList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.prefixList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.choiceColumn});
            this.prefixList.DoubleClickActivation = false;
            this.prefixList.Font = new System.Drawing.Font("Vrinda", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.prefixList.FullRowSelect = true;
            this.prefixList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.prefixList.HideSelection = false;
            this.prefixList.Location = new System.Drawing.Point(3, 29);
            this.prefixList.MultiSelect = false;
            this.prefixList.Name = "prefixList";
            this.prefixList.Scrollable = false;
            this.prefixList.Size = new System.Drawing.Size(170, 3);
            this.prefixList.TabIndex = 14;
            this.prefixList.TabStop = false;
            this.prefixList.UseCompatibleStateImageBehavior = false;
            this.prefixList.View = System.Windows.Forms.View.Details;
            // 
            // choiceColumn
            // 
            this.choiceColumn.Text = "choices";
            this.choiceColumn.Width = 170;
            // 
            // PanelmidRight_2
            // 
            this.PanelmidRight_2.BackgroundImage = global::Veldanex.Properties.Resources.backright;
            this.PanelmidRight_2.Location = new System.Drawing.Point(167, 27);
            this.PanelmidRight_2.Name = "PanelmidRight_2";
            this.PanelmidRight_2.Size = new System.Drawing.Size(10, 59);
            this.PanelmidRight_2.TabIndex = 13;
            // 
            // PanelmidLeft_2
            // 
            this.PanelmidLeft_2.BackgroundImage = global::Veldanex.Properties.Resources.backleft;
            this.PanelmidLeft_2.Location = new System.Drawing.Point(0, 27);
            this.PanelmidLeft_2.Name = "PanelmidLeft_2";
            this.PanelmidLeft_2.Size = new System.Drawing.Size(5, 59);
            this.PanelmidLeft_2.TabIndex = 12;
            // 
            // panel17
            // 
            this.panel17.BackgroundImage = global::Veldanex.Properties.Resources.panel_border2;
            this.panel17.Location = new System.Drawing.Point(171, 1);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(6, 26);
            this.panel17.TabIndex = 1;
            // 
            // Paneltop_2
            // 
            this.Paneltop_2.BackgroundImage = global::Veldanex.Properties.Resources.border_top;
            this.Paneltop_2.Controls.Add(this.button4);
            this.Paneltop_2.Controls.Add(this.label1);
            this.Paneltop_2.Controls.Add(this.Panelhide_2);
            this.Paneltop_2.Controls.Add(this.Panel2_EditBtn);
            this.Paneltop_2.Controls.Add(this.panel19);
            this.Paneltop_2.Location = new System.Drawing.Point(0, 1);
            this.Paneltop_2.Name = "Paneltop_2";
            this.Paneltop_2.Size = new System.Drawing.Size(176, 26);
            this.Paneltop_2.TabIndex = 11;
            // 
            // button4
            // 
            this.button4.BackgroundImage = global::Veldanex.Properties.Resources.border_top_btn;
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Image = global::Veldanex.Properties.Resources.cat1;
            this.button4.Location = new System.Drawing.Point(8, 3);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(20, 20);
            this.button4.TabIndex = 4;
            this.button4.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Image = global::Veldanex.Properties.Resources.border_top_lbl;
            this.label1.Location = new System.Drawing.Point(32, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "PREFIX";
            // 
            // Panelhide_2
            // 
            this.Panelhide_2.Image = global::Veldanex.Properties.Resources.arrow;
            this.Panelhide_2.Location = new System.Drawing.Point(144, 4);
            this.Panelhide_2.Name = "Panelhide_2";
            this.Panelhide_2.Size = new System.Drawing.Size(25, 20);
            this.Panelhide_2.TabIndex = 2;
            this.Panelhide_2.UseVisualStyleBackColor = true;
            this.Panelhide_2.Click += new System.EventHandler(this.prefixHide_Btn_Click);
            // 
            // Panel2_EditBtn
            // 
            this.Panel2_EditBtn.FlatAppearance.BorderSize = 0;
            this.Panel2_EditBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.Panel2_EditBtn.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Panel2_EditBtn.Location = new System.Drawing.Point(111, 4);
            this.Panel2_EditBtn.Margin = new System.Windows.Forms.Padding(0);
            this.Panel2_EditBtn.Name = "Panel2_EditBtn";
            this.Panel2_EditBtn.Size = new System.Drawing.Size(33, 20);
            this.Panel2_EditBtn.TabIndex = 1;
            this.Panel2_EditBtn.Text = "Edit";
            this.Panel2_EditBtn.UseVisualStyleBackColor = true;
            this.Panel2_EditBtn.Visible = false;
            // 
            // panel19
            // 
            this.panel19.BackgroundImage = global::Veldanex.Properties.Resources.panel_border;
            this.panel19.Location = new System.Drawing.Point(0, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(6, 26);
            this.panel19.TabIndex = 0;
            // 
            // Panel3
            // 
            this.Panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Panel3.Controls.Add(this.addMore);
            this.Panel3.Controls.Add(this.prefixesListView);
            this.Panel3.Controls.Add(this.browse);
            this.Panel3.Controls.Add(this.prefixesBtn);
            this.Panel3.Controls.Add(this.prefixCombo);
            this.Panel3.Controls.Add(this.prefixLbl);
            this.Panel3.Controls.Add(this.VoiceCmdLbl);
            this.Panel3.Controls.Add(this.actionLbl);
            this.Panel3.Controls.Add(this.LangOption);
            this.Panel3.Controls.Add(this.Panelbtm_3);
            this.Panel3.Controls.Add(this.PanelRight_3);
            this.Panel3.Controls.Add(this.PanelLeft_3);
            this.Panel3.Controls.Add(this.panel9);
            this.Panel3.Controls.Add(this.Paneltop_3);
            this.Panel3.Controls.Add(this.keywordsInput);
            this.Panel3.Controls.Add(this.ActionInput);
            this.Panel3.Controls.Add(this.addToList);
            this.Panel3.Controls.Add(this.saveBtn);
            this.Panel3.Location = new System.Drawing.Point(186, 3);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(445, 145);
            this.Panel3.TabIndex = 19;
            // 
            // addMore
            // 
            this.addMore.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.addMore.Location = new System.Drawing.Point(12, 102);
            this.addMore.Name = "addMore";
            this.addMore.Size = new System.Drawing.Size(77, 23);
            this.addMore.TabIndex = 27;
            this.addMore.Text = "Add More ...";
            this.addMore.UseVisualStyleBackColor = true;
            this.addMore.Visible = false;
            this.addMore.Click += new System.EventHandler(this.addMore_Click);
            // 
            // prefixesListView
            // 
            this.prefixesListView.AllowColumnReorder = true;
            this.prefixesListView.CheckBoxes = true;
            this.prefixesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.prefixColumn});
            this.prefixesListView.DoubleClickActivation = false;
            this.prefixesListView.FullRowSelect = true;
            this.prefixesListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.prefixesListView.HideSelection = false;
            listViewItem1.Checked = true;
            listViewItem1.StateImageIndex = 1;
            listViewItem2.Checked = true;
            listViewItem2.StateImageIndex = 1;
            listViewItem3.Checked = true;
            listViewItem3.StateImageIndex = 1;
            this.prefixesListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
                listViewItem1,
                listViewItem2,
                listViewItem3});
            this.prefixesListView.Location = new System.Drawing.Point(117, 48);
            this.prefixesListView.Name = "prefixesListView";
            this.prefixesListView.ShowGroups = false;
            this.prefixesListView.Size = new System.Drawing.Size(119, 61);
            this.prefixesListView.TabIndex = 24;
            this.prefixesListView.TabStop = false;
            this.prefixesListView.UseCompatibleStateImageBehavior = false;
            this.prefixesListView.View = System.Windows.Forms.View.Details;
            this.prefixesListView.Visible = false;
            // 
            // prefixColumn
            // 
            this.prefixColumn.Text = "Prefix";
            this.prefixColumn.Width = 98;
            // 
            // browse
            // 
            this.browse.Location = new System.Drawing.Point(361, 78);
            this.browse.Name = "browse";
            this.browse.Size = new System.Drawing.Size(68, 20);
            this.browse.TabIndex = 26;
            this.browse.Text = "Browse...";
            this.browse.UseVisualStyleBackColor = true;
            this.browse.Visible = false;
            this.browse.Click += new System.EventHandler(this.browse_Click);
            // 
            // prefixesBtn
            // 
            this.prefixesBtn.Image = global::Veldanex.Properties.Resources.arrowdown;
            this.prefixesBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.prefixesBtn.Location = new System.Drawing.Point(117, 28);
            this.prefixesBtn.Name = "prefixesBtn";
            this.prefixesBtn.Size = new System.Drawing.Size(81, 21);
            this.prefixesBtn.TabIndex = 23;
            this.prefixesBtn.Text = "--Defaults--";
            this.prefixesBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.prefixesBtn.UseVisualStyleBackColor = true;
            this.prefixesBtn.Click += new System.EventHandler(this.prefixesBtn_Click);
            // 
            // prefixCombo
            // 
            this.prefixCombo.FormattingEnabled = true;
            this.prefixCombo.Items.AddRange(new object[] {
                "en-UK",
                "fr-CA",
                "fr-FR",
                "es-MX",
                "es-SP"});
            this.prefixCombo.Location = new System.Drawing.Point(117, 29);
            this.prefixCombo.Name = "prefixCombo";
            this.prefixCombo.Size = new System.Drawing.Size(81, 21);
            this.prefixCombo.TabIndex = 18;
            this.prefixCombo.Text = "en-US";
            // 
            // prefixLbl
            // 
            this.prefixLbl.AutoSize = true;
            this.prefixLbl.Location = new System.Drawing.Point(64, 32);
            this.prefixLbl.Name = "prefixLbl";
            this.prefixLbl.Size = new System.Drawing.Size(47, 13);
            this.prefixLbl.TabIndex = 17;
            this.prefixLbl.Text = "Prefixes:";
            // 
            // VoiceCmdLbl
            // 
            this.VoiceCmdLbl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.VoiceCmdLbl.AutoSize = true;
            this.VoiceCmdLbl.Location = new System.Drawing.Point(72, 54);
            this.VoiceCmdLbl.Name = "VoiceCmdLbl";
            this.VoiceCmdLbl.Size = new System.Drawing.Size(38, 13);
            this.VoiceCmdLbl.TabIndex = 16;
            this.VoiceCmdLbl.Text = "Name:";
            this.VoiceCmdLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // actionLbl
            // 
            this.actionLbl.AutoSize = true;
            this.actionLbl.Location = new System.Drawing.Point(78, 81);
            this.actionLbl.Name = "actionLbl";
            this.actionLbl.Size = new System.Drawing.Size(32, 13);
            this.actionLbl.TabIndex = 15;
            this.actionLbl.Text = "URL:";
            // 
            // LangOption
            // 
            this.LangOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LangOption.FormattingEnabled = true;
            this.LangOption.Items.AddRange(new object[] {
                "en-US",
                "en-UK",
                "fr-CA",
                "fr-FR",
                "es-MX",
                "es-SP"});
            this.LangOption.Location = new System.Drawing.Point(277, 52);
            this.LangOption.Name = "LangOption";
            this.LangOption.Size = new System.Drawing.Size(81, 21);
            this.LangOption.TabIndex = 10;
            // 
            // Panelbtm_3
            // 
            this.Panelbtm_3.BackgroundImage = global::Veldanex.Properties.Resources.panel_bottom;
            this.Panelbtm_3.Controls.Add(this.panel5);
            this.Panelbtm_3.Controls.Add(this.panel6);
            this.Panelbtm_3.Location = new System.Drawing.Point(0, 130);
            this.Panelbtm_3.Name = "Panelbtm_3";
            this.Panelbtm_3.Size = new System.Drawing.Size(455, 14);
            this.Panelbtm_3.TabIndex = 12;
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::Veldanex.Properties.Resources.panel_bottom_border2;
            this.panel5.Location = new System.Drawing.Point(442, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(3, 14);
            this.panel5.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = global::Veldanex.Properties.Resources.panel_bottom_border;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 14);
            this.panel6.TabIndex = 0;
            // 
            // PanelRight_3
            // 
            this.PanelRight_3.BackgroundImage = global::Veldanex.Properties.Resources.backright;
            this.PanelRight_3.Location = new System.Drawing.Point(435, 27);
            this.PanelRight_3.Name = "PanelRight_3";
            this.PanelRight_3.Size = new System.Drawing.Size(10, 114);
            this.PanelRight_3.TabIndex = 13;
            // 
            // PanelLeft_3
            // 
            this.PanelLeft_3.BackgroundImage = global::Veldanex.Properties.Resources.backleft;
            this.PanelLeft_3.Location = new System.Drawing.Point(0, 27);
            this.PanelLeft_3.Name = "PanelLeft_3";
            this.PanelLeft_3.Size = new System.Drawing.Size(5, 114);
            this.PanelLeft_3.TabIndex = 12;
            // 
            // panel9
            // 
            this.panel9.BackgroundImage = global::Veldanex.Properties.Resources.panel_border2;
            this.panel9.Location = new System.Drawing.Point(439, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(6, 26);
            this.panel9.TabIndex = 1;
            // 
            // Paneltop_3
            // 
            this.Paneltop_3.BackgroundImage = global::Veldanex.Properties.Resources.border_top;
            this.Paneltop_3.Controls.Add(this.currentTypeLbl);
            this.Paneltop_3.Controls.Add(this.button1);
            this.Paneltop_3.Controls.Add(this.panelStatus);
            this.Paneltop_3.Controls.Add(this.Panelhide_3);
            this.Paneltop_3.Controls.Add(this.button3);
            this.Paneltop_3.Controls.Add(this.panel11);
            this.Paneltop_3.Location = new System.Drawing.Point(0, 1);
            this.Paneltop_3.Name = "Paneltop_3";
            this.Paneltop_3.Size = new System.Drawing.Size(445, 26);
            this.Paneltop_3.TabIndex = 11;
            // 
            // currentTypeLbl
            // 
            this.currentTypeLbl.AutoSize = true;
            this.currentTypeLbl.Image = global::Veldanex.Properties.Resources.border_top_lbl;
            this.currentTypeLbl.Location = new System.Drawing.Point(147, 7);
            this.currentTypeLbl.Name = "currentTypeLbl";
            this.currentTypeLbl.Size = new System.Drawing.Size(75, 13);
            this.currentTypeLbl.TabIndex = 15;
            this.currentTypeLbl.Text = "FAVOURITES";
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::Veldanex.Properties.Resources.border_top_btn;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = global::Veldanex.Properties.Resources.cat1;
            this.button1.Location = new System.Drawing.Point(8, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(20, 20);
            this.button1.TabIndex = 4;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // panelStatus
            // 
            this.panelStatus.AutoSize = true;
            this.panelStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.panelStatus.Image = global::Veldanex.Properties.Resources.border_top_lbl;
            this.panelStatus.Location = new System.Drawing.Point(32, 7);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(74, 13);
            this.panelStatus.TabIndex = 3;
            this.panelStatus.Text = "ADD ENTRY";
            // 
            // Panelhide_3
            // 
            this.Panelhide_3.Image = global::Veldanex.Properties.Resources.arrow;
            this.Panelhide_3.Location = new System.Drawing.Point(410, 4);
            this.Panelhide_3.Name = "Panelhide_3";
            this.Panelhide_3.Size = new System.Drawing.Size(25, 20);
            this.Panelhide_3.TabIndex = 2;
            this.Panelhide_3.UseVisualStyleBackColor = true;
            this.Panelhide_3.Click += new System.EventHandler(this.Panelhide_3_Click);
            // 
            // button3
            // 
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.button3.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button3.Location = new System.Drawing.Point(375, 4);
            this.button3.Margin = new System.Windows.Forms.Padding(0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(33, 20);
            this.button3.TabIndex = 1;
            this.button3.Text = "Edit";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // panel11
            // 
            this.panel11.BackgroundImage = global::Veldanex.Properties.Resources.panel_border;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(6, 26);
            this.panel11.TabIndex = 0;
            // 
            // keywordsInput
            // 
            this.keywordsInput.Location = new System.Drawing.Point(117, 52);
            this.keywordsInput.Name = "keywordsInput";
            this.keywordsInput.Size = new System.Drawing.Size(154, 20);
            this.keywordsInput.TabIndex = 4;
            this.keywordsInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keywordsInput_KeyPress);
            // 
            // ActionInput
            // 
            this.ActionInput.Location = new System.Drawing.Point(117, 78);
            this.ActionInput.Name = "ActionInput";
            this.ActionInput.Size = new System.Drawing.Size(243, 20);
            this.ActionInput.TabIndex = 7;
            this.ActionInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ActionInput_KeyPress);
            // 
            // addToList
            // 
            this.addToList.Image = (System.Drawing.Image)resources.GetObject("addToList.Image");
            this.addToList.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.addToList.Location = new System.Drawing.Point(353, 101);
            this.addToList.Name = "addToList";
            this.addToList.Size = new System.Drawing.Size(75, 23);
            this.addToList.TabIndex = 8;
            this.addToList.Text = "Add";
            this.addToList.UseVisualStyleBackColor = true;
            this.addToList.Click += new System.EventHandler(this.addToList_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.Image = (System.Drawing.Image)resources.GetObject("saveBtn.Image");
            this.saveBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.saveBtn.Location = new System.Drawing.Point(353, 101);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(75, 23);
            this.saveBtn.TabIndex = 14;
            this.saveBtn.Text = "Save";
            this.saveBtn.UseVisualStyleBackColor = true;
            this.saveBtn.Visible = false;
            // 
            // PanelBehind_1
            // 
            this.PanelBehind_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PanelBehind_1.Controls.Add(this.Panelbtm_1);
            this.PanelBehind_1.Controls.Add(this.menuList);
            this.PanelBehind_1.Controls.Add(this.PanelmidRight_1);
            this.PanelBehind_1.Controls.Add(this.PanelmidLeft_1);
            this.PanelBehind_1.Controls.Add(this.PaneltopRight_1);
            this.PanelBehind_1.Controls.Add(this.Paneltop_1);
            this.PanelBehind_1.Location = new System.Drawing.Point(3, 67);
            this.PanelBehind_1.Name = "PanelBehind_1";
            this.PanelBehind_1.Size = new System.Drawing.Size(177, 176);
            this.PanelBehind_1.TabIndex = 18;
            this.PanelBehind_1.SizeChanged += new System.EventHandler(this.Panel2_top_Reposition);
            // 
            // Panelbtm_1
            // 
            this.Panelbtm_1.BackgroundImage = global::Veldanex.Properties.Resources.panel_bottom;
            this.Panelbtm_1.Controls.Add(this.PanelbtmRight_1);
            this.Panelbtm_1.Controls.Add(this.PanelbtmLeft_1);
            this.Panelbtm_1.Location = new System.Drawing.Point(0, 162);
            this.Panelbtm_1.Name = "Panelbtm_1";
            this.Panelbtm_1.Size = new System.Drawing.Size(176, 14);
            this.Panelbtm_1.TabIndex = 12;
            // 
            // PanelbtmRight_1
            // 
            this.PanelbtmRight_1.BackgroundImage = global::Veldanex.Properties.Resources.panel_bottom_border2;
            this.PanelbtmRight_1.Location = new System.Drawing.Point(174, 0);
            this.PanelbtmRight_1.Name = "PanelbtmRight_1";
            this.PanelbtmRight_1.Size = new System.Drawing.Size(3, 14);
            this.PanelbtmRight_1.TabIndex = 1;
            // 
            // PanelbtmLeft_1
            // 
            this.PanelbtmLeft_1.BackgroundImage = global::Veldanex.Properties.Resources.panel_bottom_border;
            this.PanelbtmLeft_1.Location = new System.Drawing.Point(0, 0);
            this.PanelbtmLeft_1.Name = "PanelBtmLeft_1";
            this.PanelbtmLeft_1.Size = new System.Drawing.Size(3, 14);
            this.PanelbtmLeft_1.TabIndex = 0;
            // 
            // menuList
            // 
            this.menuList.AllowColumnReorder = true;
            this.menuList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.menuList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeader2});
            this.menuList.DoubleClickActivation = false;
            this.menuList.Font = new System.Drawing.Font("Vrinda", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.menuList.FullRowSelect = true;
            this.menuList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.menuList.HideSelection = false;
            this.menuList.Location = new System.Drawing.Point(3, 30);
            this.menuList.MultiSelect = false;
            this.menuList.Name = "menuList";
            this.menuList.Scrollable = false;
            this.menuList.Size = new System.Drawing.Size(170, 3);
            this.menuList.TabIndex = 14;
            this.menuList.TabStop = false;
            this.menuList.UseCompatibleStateImageBehavior = false;
            this.menuList.View = System.Windows.Forms.View.Details;
            this.menuList.SelectedIndexChanged += new System.EventHandler(this.menuList_SelectedIndexChanged);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "choices";
            this.columnHeader2.Width = 170;
            // 
            // PanelmidRight_1
            // 
            this.PanelmidRight_1.BackgroundImage = global::Veldanex.Properties.Resources.backright;
            this.PanelmidRight_1.Location = new System.Drawing.Point(167, 27);
            this.PanelmidRight_1.Name = "PanelmidRight_1";
            this.PanelmidRight_1.Size = new System.Drawing.Size(10, 152);
            this.PanelmidRight_1.TabIndex = 13;
            // 
            // PanelmidLeft_1
            // 
            this.PanelmidLeft_1.BackgroundImage = global::Veldanex.Properties.Resources.backleft;
            this.PanelmidLeft_1.Location = new System.Drawing.Point(0, 27);
            this.PanelmidLeft_1.Name = "PanelmidLeft_1";
            this.PanelmidLeft_1.Size = new System.Drawing.Size(5, 152);
            this.PanelmidLeft_1.TabIndex = 12;
            // 
            // PaneltopRight_1
            // 
            this.PaneltopRight_1.BackgroundImage = global::Veldanex.Properties.Resources.panel_border2;
            this.PaneltopRight_1.Location = new System.Drawing.Point(171, 1);
            this.PaneltopRight_1.Name = "PaneltopRight_1";
            this.PaneltopRight_1.Size = new System.Drawing.Size(6, 26);
            this.PaneltopRight_1.TabIndex = 1;
            // 
            // Paneltop_1
            // 
            this.Paneltop_1.BackgroundImage = global::Veldanex.Properties.Resources.border_top;
            this.Paneltop_1.Controls.Add(this.Panelicon_1);
            this.Paneltop_1.Controls.Add(this.MenuTitleLbl);
            this.Paneltop_1.Controls.Add(this.Panelhide_1);
            this.Paneltop_1.Controls.Add(this.PaneltopLeft_1);
            this.Paneltop_1.Controls.Add(this.Panel1_EditBtn);
            this.Paneltop_1.Location = new System.Drawing.Point(0, 1);
            this.Paneltop_1.Name = "Paneltop_1";
            this.Paneltop_1.Size = new System.Drawing.Size(176, 26);
            this.Paneltop_1.TabIndex = 11;
            // 
            // Panelicon_1
            // 
            this.Panelicon_1.BackgroundImage = global::Veldanex.Properties.Resources.border_top_btn;
            this.Panelicon_1.FlatAppearance.BorderSize = 0;
            this.Panelicon_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Panelicon_1.Image = global::Veldanex.Properties.Resources.cat1;
            this.Panelicon_1.Location = new System.Drawing.Point(8, 3);
            this.Panelicon_1.Name = "Panelicon_1";
            this.Panelicon_1.Size = new System.Drawing.Size(20, 20);
            this.Panelicon_1.TabIndex = 4;
            this.Panelicon_1.UseVisualStyleBackColor = true;
            // 
            // MenuTitleLbl
            // 
            this.MenuTitleLbl.AutoSize = true;
            this.MenuTitleLbl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.MenuTitleLbl.Image = global::Veldanex.Properties.Resources.border_top_lbl;
            this.MenuTitleLbl.Location = new System.Drawing.Point(32, 7);
            this.MenuTitleLbl.Name = "MenuTitleLbl";
            this.MenuTitleLbl.Size = new System.Drawing.Size(71, 13);
            this.MenuTitleLbl.TabIndex = 3;
            this.MenuTitleLbl.Text = "CATEGORY";
            // 
            // Panelhide_1
            // 
            this.Panelhide_1.Image = global::Veldanex.Properties.Resources.arrow;
            this.Panelhide_1.Location = new System.Drawing.Point(144, 4);
            this.Panelhide_1.Name = "Panelhide_1";
            this.Panelhide_1.Size = new System.Drawing.Size(25, 20);
            this.Panelhide_1.TabIndex = 2;
            this.Panelhide_1.UseVisualStyleBackColor = true;
            this.Panelhide_1.MouseLeave += new System.EventHandler(this.Panelhide_1_MouseLeave);
            this.Panelhide_1.Click += new System.EventHandler(this.listHide_Btn_Click);
            // 
            // PaneltopLeft_1
            // 
            this.PaneltopLeft_1.BackgroundImage = global::Veldanex.Properties.Resources.panel_border;
            this.PaneltopLeft_1.Location = new System.Drawing.Point(0, 0);
            this.PaneltopLeft_1.Name = "PaneltopLeft_1";
            this.PaneltopLeft_1.Size = new System.Drawing.Size(6, 26);
            this.PaneltopLeft_1.TabIndex = 0;
            // 
            // Panel1_EditBtn
            // 
            this.Panel1_EditBtn.ContextMenuStrip = this.Panel1_EditMenu;
            this.Panel1_EditBtn.FlatAppearance.BorderSize = 0;
            this.Panel1_EditBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.Panel1_EditBtn.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Panel1_EditBtn.Location = new System.Drawing.Point(111, 4);
            this.Panel1_EditBtn.Margin = new System.Windows.Forms.Padding(0);
            this.Panel1_EditBtn.Name = "Panel1_EditBtn";
            this.Panel1_EditBtn.Size = new System.Drawing.Size(33, 20);
            this.Panel1_EditBtn.TabIndex = 1;
            this.Panel1_EditBtn.Text = "Edit";
            this.Panel1_EditBtn.UseVisualStyleBackColor = true;
            this.Panel1_EditBtn.Visible = false;
            this.Panel1_EditBtn.MouseLeave += new System.EventHandler(this.Panel1_EditBtn_MouseLeave);
            this.Panel1_EditBtn.Click += new System.EventHandler(this.Panel1_EditBtn_Click);
            // 
            // Panel1_EditMenu
            // 
            this.Panel1_EditMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.newCategoryToolStripMenuItem,
                this.modifyToolStripMenuItem,
                this.removeToolStripMenuItem});
            this.Panel1_EditMenu.Name = "Panel1_EditMenu";
            this.Panel1_EditMenu.Size = new System.Drawing.Size(159, 70);
            // 
            // newCategoryToolStripMenuItem
            // 
            this.newCategoryToolStripMenuItem.Name = "newCategoryToolStripMenuItem";
            this.newCategoryToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.newCategoryToolStripMenuItem.Text = "New Category...";
            this.newCategoryToolStripMenuItem.Click += new System.EventHandler(this.newCategoryToolStripMenuItem_Click);
            // 
            // modifyToolStripMenuItem
            // 
            this.modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
            this.modifyToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.modifyToolStripMenuItem.Text = "Modify...";
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(83, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Library";
            // 
            // veldanexIcon
            // 
            this.veldanexIcon.AutoSize = true;
            this.veldanexIcon.Font = new System.Drawing.Font("Monotype Corsiva", 20.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.veldanexIcon.Location = new System.Drawing.Point(4, 7);
            this.veldanexIcon.Name = "veldanexIcon";
            this.veldanexIcon.Size = new System.Drawing.Size(117, 33);
            this.veldanexIcon.TabIndex = 16;
            this.veldanexIcon.Text = "VeldaNex";
            // 
            // closeDialogBtn
            // 
            this.closeDialogBtn.Location = new System.Drawing.Point(475, 378);
            this.closeDialogBtn.Name = "closeDialogBtn";
            this.closeDialogBtn.Size = new System.Drawing.Size(75, 23);
            this.closeDialogBtn.TabIndex = 15;
            this.closeDialogBtn.Text = "OK";
            this.closeDialogBtn.UseVisualStyleBackColor = true;
            this.closeDialogBtn.Click += new System.EventHandler(this.closeDialogBtn_Click);
            // 
            // writeToXml
            // 
            this.writeToXml.Enabled = false;
            this.writeToXml.Location = new System.Drawing.Point(556, 378);
            this.writeToXml.Name = "writeToXml";
            this.writeToXml.Size = new System.Drawing.Size(75, 23);
            this.writeToXml.TabIndex = 14;
            this.writeToXml.Text = "Apply";
            this.writeToXml.UseVisualStyleBackColor = true;
            this.writeToXml.Click += new System.EventHandler(this.writeXML);
            // 
            // removeBtn
            // 
            this.removeBtn.Image = (System.Drawing.Image)resources.GetObject("removeBtn.Image");
            this.removeBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.removeBtn.Location = new System.Drawing.Point(185, 378);
            this.removeBtn.Name = "removeBtn";
            this.removeBtn.Size = new System.Drawing.Size(75, 23);
            this.removeBtn.TabIndex = 9;
            this.removeBtn.Text = "Remove";
            this.removeBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.removeBtn.UseVisualStyleBackColor = true;
            this.removeBtn.Click += new System.EventHandler(this.removeBtn_Click);
            // 
            // keywordsActionsList
            // 
            this.keywordsActionsList.AllowColumnReorder = true;
            this.keywordsActionsList.AutoArrange = false;
            this.keywordsActionsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnYouOrder,
                this.columnVeldaNexAction,
                this.columnHeader1,
                this.column_state});
            this.keywordsActionsList.DoubleClickActivation = false;
            this.keywordsActionsList.FullRowSelect = true;
            this.keywordsActionsList.GridLines = true;
            this.keywordsActionsList.HideSelection = false;
            this.keywordsActionsList.Location = new System.Drawing.Point(185, 154);
            this.keywordsActionsList.Name = "keywordsActionsList";
            this.keywordsActionsList.ShowGroups = false;
            this.keywordsActionsList.Size = new System.Drawing.Size(446, 218);
            this.keywordsActionsList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.keywordsActionsList.TabIndex = 5;
            this.keywordsActionsList.UseCompatibleStateImageBehavior = false;
            this.keywordsActionsList.View = System.Windows.Forms.View.Details;
            this.keywordsActionsList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.keywordsActionsList_MouseMove);
            this.keywordsActionsList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keywordsActionsList_KeyPress);
            this.keywordsActionsList.SubItemEndEditing += new Vista_Api.SubItemEndEditingEventHandler(this.keywordsActionsList_EditEnd);
            // 
            // columnYouOrder
            // 
            this.columnYouOrder.Text = "Your order";
            this.columnYouOrder.Width = 206;
            // 
            // columnVeldaNexAction
            // 
            this.columnVeldaNexAction.Text = "VeldaNex Action";
            this.columnVeldaNexAction.Width = 231;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Language";
            this.columnHeader1.Width = 61;
            // 
            // column_state
            // 
            this.column_state.Text = "Active";
            this.column_state.Width = 50;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.statusStrip,
                this.StatusHotKeyLbl});
            this.statusStrip1.Location = new System.Drawing.Point(0, 533);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(768, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusStrip
            // 
            this.statusStrip.Name = "toolStripStatusLabel1";
            this.statusStrip.Size = new System.Drawing.Size(727, 17);
            this.statusStrip.Spring = true;
            this.statusStrip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusHotKeyLbl
            // 
            this.StatusHotKeyLbl.Name = "StatusHotKeyLbl";
            this.StatusHotKeyLbl.Size = new System.Drawing.Size(26, 17);
            this.StatusHotKeyLbl.Text = "Ctrl";
            this.StatusHotKeyLbl.Click += new System.EventHandler(this.StatusHotKeyLbl_Click);
            // 
            // Panel2_EditMenu
            // 
            this.Panel2_EditMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.newPrefixToolStripMenuItem,
                this.modifyToolStripMenuItem1,
                this.removeToolStripMenuItem1});
            this.Panel2_EditMenu.Name = "Panel2_EditMenu";
            this.Panel2_EditMenu.Size = new System.Drawing.Size(140, 70);
            this.Panel2_EditMenu.Opening += new System.ComponentModel.CancelEventHandler(this.Panel2_EditMenu_Opening);
            // 
            // newPrefixToolStripMenuItem
            // 
            this.newPrefixToolStripMenuItem.Name = "newPrefixToolStripMenuItem";
            this.newPrefixToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.newPrefixToolStripMenuItem.Text = "New Prefix...";
            this.newPrefixToolStripMenuItem.Click += new System.EventHandler(this.newPrefixToolStripMenuItem_Click);
            // 
            // modifyToolStripMenuItem1
            // 
            this.modifyToolStripMenuItem1.Name = "modifyToolStripMenuItem1";
            this.modifyToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
            this.modifyToolStripMenuItem1.Text = "Modify...";
            // 
            // removeToolStripMenuItem1
            // 
            this.removeToolStripMenuItem1.Name = "removeToolStripMenuItem1";
            this.removeToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
            this.removeToolStripMenuItem1.Text = "Remove";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 359);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 13);
            this.label3.TabIndex = 35;
            this.label3.Text = "For Help: Veldanex.example";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(768, 555);
            this.Controls.Add(this.panel1);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.IsMdiContainer = true;
            this.MaximizeBox = false;
            this.Name = "Main";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Veldanex";
            this.TopMost = true;
            this.Resize += new System.EventHandler(this.Main_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_Closing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.VeldaNex_strip.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.Panelbtm_2.ResumeLayout(false);
            this.Paneltop_2.ResumeLayout(false);
            this.Paneltop_2.PerformLayout();
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
            this.Panelbtm_3.ResumeLayout(false);
            this.Paneltop_3.ResumeLayout(false);
            this.Paneltop_3.PerformLayout();
            this.PanelBehind_1.ResumeLayout(false);
            this.Panelbtm_1.ResumeLayout(false);
            this.Paneltop_1.ResumeLayout(false);
            this.Paneltop_1.PerformLayout();
            this.Panel1_EditMenu.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.Panel2_EditMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
    #endregion

}
