/*
 * Checks the program's start-up state, how heard speech shows in the status bar, and the two modes
 * that change what is heard or run: hotkey speak and vocal browsing. Utterances go in through the
 * fixture's microphone. Results are read from what SAPIActions reports, the status label, the tray
 * icon's balloon text and the menu checks. Two tests start real processes, xdotool to press a key
 * and a copied sleep binary named like the browser, so they need those tools and a writable temp
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Veldanex.Tests
{
    [Collection("Program")]
    public class ProgramTests
    {
        private ProgramFixture program;

        public ProgramTests(ProgramFixture program)
        {
            this.program = program;
        }

        [Fact]
        public void StartsInTheTrayWithTheCategoriesOfTheLibrary()
        {
            List<string> categories = program.Ui(delegate
            {
                List<string> names = new List<string>();
                foreach (ListViewItem item in ProgramFixture.Get<ListView>(program.Main, "menuList").Items)
                {
                    names.Add(item.Text);
                }
                return names;
            });
            // The categories are expected in exactly this order.
            Assert.Equal(new string[] { "Favourites", "Applications", "Music", "Movies", "E-mail", "Keyboard keys" }, categories);
            // The fixture measured HiddenAtStart right after start-up, before any test could show
            // the form.
            Assert.True(program.HiddenAtStart && program.Main.notifyIcon1.Visible);
            // The tray menu's Customize Library opens the editor; closing it only hides it.
            Assert.True(program.Ui(delegate
            {
                ProgramFixture.Get<ToolStripMenuItem>(program.Main, "Options").PerformClick();
                return program.Main.Visible;
            }));
            Assert.True(program.Ui(delegate
            {
                // Close must only hide the editor, because a disposed form would break every later
                // test that shares this one Main.
                program.Main.Close();
                return !program.Main.Visible && !program.Main.IsDisposed;
            }));
        }

        private ToolStripItem StatusBar
        {
            get { return ProgramFixture.Get<ToolStripStatusLabel>(program.Main, "statusStrip"); }
        }

        [Fact]
        public void HeardTextReachesTheStatusBar()
        {
            List<string> shown = new List<string>();
            // Every status text is recorded in order, so the sequence of hypothesis, recognition
            // and determined result can be checked.
            EventHandler show = delegate { shown.Add(StatusBar.Text); };
            program.Ui(delegate { StatusBar.TextChanged += show; });
            Assert.NotNull(program.SayAndWait("please open example", "open example -> http://www.example.com"));
            program.Ui(delegate { StatusBar.TextChanged -= show; });
            // Hypothesised, recognised without the words before the prefix, then determined.
            Assert.Equal(new string[] { "please open example", "Open example", "open example -> http://www.example.com" }, shown);

            // A phrase that matches nothing stays in the status bar in brown.
            program.Microphone.Say("hello there");
            Assert.True(program.Until(delegate { return StatusBar.Text == "hello there" && StatusBar.ForeColor == Color.Brown; }));
        }

        [Fact]
        public void KeySpeakHearsOnlyWhileTheHotkeyIsHeld()
        {
            ToolStripMenuItem activated = ProgramFixture.Get<ToolStripMenuItem>(program.Main, "hotKeySpeakToolStripMenuItem");
            program.Ui(delegate { activated.PerformClick(); });
            Assert.True(program.Ui(delegate { return activated.Checked; }));
            // While hotkey speak is on and the key is up, nothing is heard, so SayAndWait times
            // out after ten seconds and returns null.
            Assert.Null(program.SayAndWait("press save", "press save"));

            // Control_R matches R-Ctrl, the hotkey FormsTests chooses last, and the pause lets the
            // program see the key go down before the line is said.
            Process.Start("xdotool", "keydown Control_R").WaitForExit();
            System.Threading.Thread.Sleep(500);
            Assert.NotNull(program.SayAndWait("press save", "press save"));
            Process.Start("xdotool", "keyup Control_R").WaitForExit();

            // Turning hotkey speak off again must make the program hear without the key.
            program.Ui(delegate { activated.PerformClick(); });
            Assert.False(program.Ui(delegate { return activated.Checked; }));
            Assert.NotNull(program.SayAndWait("press save", "press save"));
        }

        [Fact]
        public void VocalBrowsingTurnsOnOnlyWhileInternetExplorerRuns()
        {
            ToolStripMenuItem activated = ProgramFixture.Get<ToolStripMenuItem>(program.Main, "activatedToolStripMenuItem");
            // With no iexplore process running, the toggle refuses and says why, and a browser
            // phrase stays unmatched.
            program.Microphone.Say("vocal browsing");
            Assert.True(program.Until(delegate { return program.Main.notifyIcon1.BalloonTipText == "Vocal Browsing Disabled - IE Not Open"; }));
            Assert.NotNull(program.SayAndWait("go back", "No entry matched \"go back\""));

            // Something harmless that runs under the browser's process name.
            string iexplore = Path.Combine(Path.GetTempPath(), "iexplore");
            // A copy of sleep named iexplore shows under that process name for sixty seconds, long
            // enough for the checks below.
            File.Copy("/bin/sleep", iexplore, true);
            Process.Start("chmod", "+x " + iexplore).WaitForExit();
            Process browser = Process.Start(iexplore, "60");
            try
            {
                program.Microphone.Say("vocal browsing");
                Assert.True(program.Until(delegate { return activated.Checked && program.Main.notifyIcon1.BalloonTipText == "Vocal Browsing Enabled"; }));
                // While vocal browsing is enabled, go back sends Alt+Left, written %{LEFT} in
                // SendKeys notation.
                Assert.NotNull(program.SayAndWait("go back", "Ran keyboard keys: %{LEFT}"));
                // Toggling again must disable it, which also leaves the shared program as it was
                // found.
                program.Microphone.Say("vocal browsing");
                Assert.True(program.Until(delegate { return !activated.Checked && program.Main.notifyIcon1.BalloonTipText == "Vocal Browsing Disabled"; }));
            }
            finally
            {
                // The fake browser is killed in finally so it does not outlive a failed assertion.
                browser.Kill();
            }
        }
    }
}
