/*
 * Drives the main form's hotkey chooser and music import through its private handlers and fields,
 * reached by reflection through the shared ProgramFixture. Each test checks both what the form
 * shows and what reaches the settings and the library. Every step that touches controls runs
 * inside program.Ui, so it executes on the program's own thread. All tests in the collection share
 * one program instance, so state that one test leaves behind, such as the chosen hotkey, carries
 * into the others.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Veldanex.Tests
{
    [Collection("Program")]
    public class FormsTests
    {
        private ProgramFixture program;

        public FormsTests(ProgramFixture program)
        {
            this.program = program;
        }

        private void ChooseHotkey(string key)
        {
            program.Ui(delegate
            {
                ProgramFixture.Call(program.Main, "changeHotKey_click", null, EventArgs.Empty);
                Hotkey hotkey = ProgramFixture.Get<Hotkey>(program.Main, "hotkey");
                ProgramFixture.Get<ComboBox>(hotkey, "keyCombo").Text = key;
                ProgramFixture.Get<Button>(hotkey, "okBtn").PerformClick();
                // OK is expected to hide the hotkey dialog rather than leave it open.
                Assert.False(hotkey.Visible);
            });
        }

        [Fact]
        public void AChosenHotkeyShowsInTheStatusBarAndIsSaved()
        {
            ChooseHotkey("L-Shift");
            Assert.Equal("L-Shift", program.Ui(delegate { return ProgramFixture.Get<ToolStripStatusLabel>(program.Main, "StatusHotKeyLbl").Text; }));
            // The settings file stores the key as a number, 160 for L-Shift, with activated still
            // 0.
            Assert.Contains("<nod name=\"hotkey\" value=\"160\" activated=\"0\" />", File.ReadAllText(Path.Combine(program.XmlDocs, "_appsettings.xml")));
            // The test ends on R-Ctrl because KeySpeakHearsOnlyWhileTheHotkeyIsHeld holds that key
            // down with xdotool, and the program and its settings are shared across tests.
            ChooseHotkey("R-Ctrl");
        }

        /// <summary>
        /// A few empty MPEG audio frames, tagged when an artist is given.
        /// </summary>
        private static void WriteMp3(string path, string artist, string title)
        {
            byte[] frame = new byte[417];
            frame[0] = 0xFF;
            frame[1] = 0xFB;
            frame[2] = 0x90;
            using (FileStream file = File.Create(path))
            {
                // The file is three copies of one frame whose first bytes are set and whose rest
                // is zero; TagLib then writes the tags into it.
                for (int i = 0; i < 3; i++)
                {
                    file.Write(frame, 0, frame.Length);
                }
            }
            using (TagLib.File tags = TagLib.File.Create(path))
            {
                tags.Tag.Performers = new string[] { artist };
                tags.Tag.Title = title;
                tags.Save();
            }
        }

        private int ImportMusic(string folder)
        {
            return program.Ui(delegate
            {
                // This is registered before addMore_Click because that call opens the import form
                // modally and does not return until the form closes; the fixture's timer fires
                // inside that modal loop to load the folder and save.
                program.OnModal(delegate (Form addMore)
                {
                    ProgramFixture.Call(addMore, "loadFolder", folder);
                    ProgramFixture.Get<Button>(addMore, "saveBtn").PerformClick();
                });
                ProgramFixture.Call(program.Main, "addMore_Click", null, EventArgs.Empty);
                // The count after each import lets the second import be compared with the first.
                return ProgramFixture.Get<ListView>(program.Main, "keywordsActionsList").Items.Count;
            });
        }

        [Fact]
        public void AddMoreImportsTaggedMusicOnceEach()
        {
            string folder = Path.Combine(Path.GetTempPath(), "veldanex-music");
            Directory.CreateDirectory(folder);
            WriteMp3(Path.Combine(folder, "one.mp3"), "Artist", "Song");
            // No title is given, yet the entry is expected to show as Band - Untitled.
            WriteMp3(Path.Combine(folder, "Untitled.mp3"), "Band", null);
            program.ShowCategory("Music");

            int count = ImportMusic(folder);
            ListView entries = ProgramFixture.Get<ListView>(program.Main, "keywordsActionsList");
            // Entries are found by their artist - title text, and the second column holds the
            // file's path.
            Assert.Equal(Path.Combine(folder, "one.mp3"), program.Ui(delegate { return entries.FindItemWithText("Artist - Song").SubItems[1].Text; }));
            Assert.NotNull(program.Ui(delegate { return entries.FindItemWithText("Band - Untitled"); }));
            // Importing the same folder again must leave the count unchanged, so files already
            // listed are not added twice.
            Assert.Equal(count, ImportMusic(folder));
        }
    }
}
