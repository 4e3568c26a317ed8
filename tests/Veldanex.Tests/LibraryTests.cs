/*
 * Exercises the library editor: cells edited in place in the entry list, records kept in the main
 * form's speechKeywords list, the XML and grammar files written on apply or save, and spoken
 * dispatch of entries. Records are plus-separated strings with the keyword first and the action
 * second. The helpers open and close cell editors the way a user's double-click and key would.
 * They also answer message boxes through the fixture's timers, so modal calls can run to
 * completion on the program's thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Foley.Utilities.Collections;
using Veldanex.SpeechEngine;
using Xunit;

namespace Veldanex.Tests
{
    [Collection("Program")]
    public class LibraryTests
    {
        private ProgramFixture program;

        public LibraryTests(ProgramFixture program)
        {
            this.program = program;
        }

        private Vista_Api.ListView Entries
        {
            get { return ProgramFixture.Get<Vista_Api.ListView>(program.Main, "keywordsActionsList"); }
        }

        /// <summary>
        /// Double-clicks the cell, types the text into the editor that opens and ends with the key.
        /// </summary>
        private void EditCell(string keyword, int column, string text, Keys key)
        {
            program.Ui(delegate
            {
                Rectangle cell = Entries.FindItemWithText(keyword).SubItems[column].Bounds;
                // A double-click five pixels inside the cell's top-left corner lands in that
                // column, so the list reports that column as the one to edit.
                ProgramFixture.Call(Entries, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, cell.X + 5, cell.Y + 5, 0));
                // ESList holds one editor control per column, in column order, so the column picks
                // the editor that should now be visible over the cell.
                Control editor = ProgramFixture.Get<Control[]>(program.Main, "ESList")[column];
                Assert.True(editor.Visible);
                editor.Text = text;
                // OnKeyDown is the editor's protected key handler: Enter keeps the typed text,
                // Escape drops it, and both hide the editor.
                ProgramFixture.Call(editor, "OnKeyDown", new KeyEventArgs(key));
                Assert.False(editor.Visible);
            });
        }

        private bool InLibrary(string record)
        {
            return program.Ui(delegate
            {
                // speechKeywords is enumerated as strings, one record per entry, so a record
                // counts as present only when the whole string matches.
                foreach (string row in ProgramFixture.Get<LinkedList>(program.Main, "speechKeywords"))
                {
                    if (row == record)
                    {
                        return true;
                    }
                }
                return false;
            });
        }

        private string Add(string keyword, string action)
        {
            program.Ui(delegate
            {
                ProgramFixture.Get<TextBox>(program.Main, "keywordsInput").Text = keyword;
                ProgramFixture.Get<TextBox>(program.Main, "ActionInput").Text = action;
                ProgramFixture.Call(program.Main, "addToList_Click", null, EventArgs.Empty);
            });
            // The returned record is what the entry should look like with the Applications
            // category's defaults: after the keyword and action come the actionid, type and lang
            // values that the save writes, as the browser assertion below shows.
            return keyword + "+" + action + "+1+3+en-US+1+1;1";
        }

        [Fact]
        public void EditingACellReplacesTheRecordAndEscapeKeepsIt()
        {
            program.ShowCategory("Applications");
            string record = Add("calculator", "calc.exe");

            // Escape must leave both the record and the shown keyword untouched.
            EditCell("calculator", 0, "adder", Keys.Escape);
            Assert.True(InLibrary(record));
            Assert.Equal("calculator", program.Ui(delegate { return Entries.FindItemWithText("calculator").Text; }));

            // Enter on the action column must replace the whole record, not only the list cell.
            EditCell("calculator", 1, "adder.exe", Keys.Enter);
            Assert.False(InLibrary(record));
            Assert.True(InLibrary("calculator+adder.exe+1+3+en-US+1+1;1"));
            Assert.Equal("adder.exe", program.Ui(delegate { return Entries.FindItemWithText("calculator").SubItems[1].Text; }));
        }

        [Fact]
        public void AddEditRemoveAndSuspendReachTheFilesOnApply()
        {
            program.ShowCategory("Applications");
            Add("editor", "vi");
            // The entry is renamed before saving, so neither the old keyword nor the removed entry
            // may reach the files.
            EditCell("editor", 0, "writer", Keys.Enter);
            Add("xterm", "xterm");
            Add("browser", "lynx");
            program.Ui(delegate
            {
                // The entries are sorted, so this removes the last row.
                Entries.SelectedItems.Clear();
                Entries.FindItemWithText("xterm").Selected = true;
                // The remove handler asks for confirmation in a modal box, so the answer is set up
                // before the call.
                program.OnModal(delegate (Form box) { box.DialogResult = DialogResult.OK; });
                ProgramFixture.Call(program.Main, "removeBtn_Click", null, EventArgs.Empty);
                Assert.NotEqual("Error in removing entry.", ProgramFixture.Get<ToolStripStatusLabel>(program.Main, "statusStrip").Text);
                Entries.FindItemWithText("browser").Focused = true;
                ProgramFixture.Call(program.Main, "toggleSuspend_Click", null, EventArgs.Empty);
                // Yes is queued for the box that writeXML is expected to show, before the handler
                // runs.
                program.OnModal(delegate (Form box) { box.DialogResult = DialogResult.Yes; });
                ProgramFixture.Call(program.Main, "writeXML", null, EventArgs.Empty);
            });

            string match = File.ReadAllText(Path.Combine(program.XmlDocs, "_spchmatch.xml"));
            Assert.Contains("words=\"writer\" action=\"vi\"", match);
            Assert.DoesNotContain("\"editor\"", match);
            Assert.DoesNotContain("\"xterm\"", match);
            // The suspended entry is still written to the match file, with activated set to 0, but
            // it is left out of the grammar checked below.
            Assert.Contains("words=\"browser\" action=\"lynx\" actionid=\"1\" type=\"3\" lang=\"en-US\" activated=\"0\"", match);
            string grammar = File.ReadAllText(Path.Combine(program.XmlDocs, "_spchlib-a3.grxml"));
            Assert.Contains(">writer<", grammar);
            Assert.DoesNotContain(">browser<", grammar);
        }

        /// <summary>
        /// Saves the library while the next message boxes get the answers, and counts the boxes.
        /// </summary>
        private int SaveAnswering(params Func<DialogResult>[] answers)
        {
            int boxes = 0;
            program.Ui(delegate
            {
                System.Windows.Forms.Timer timer = program.OnModals(delegate (Form box)
                {
                    // Each box takes the next answer and the last answer repeats: with two
                    // answers, the first box gets the first and the second and any later box get
                    // the second. Answers run on the program's thread as each box opens, so they
                    // can change state between attempts.
                    box.DialogResult = answers[Math.Min(boxes++, answers.Length - 1)]();
                    return true;
                });
                SAPIActions.save_to_xml();
                // The timer is stopped once the save returns, because the handler returns true and
                // would otherwise go on answering boxes.
                timer.Stop();
            });
            return boxes;
        }

        [Fact]
        public void AFailedSaveCanBeCancelledOrRetriedOnce()
        {
            string grammar = Path.Combine(program.XmlDocs, "_spchlib-a3.grxml");
            xmlOps.xmlOperations.Language = "e";
            // An unusable language makes the save fail, and Cancel on the first box must end it.
            // The second answer, which would restore the language, is never reached, so the count
            // stays 1.
            Assert.Equal(1, SaveAnswering(delegate { return DialogResult.Cancel; }, delegate { xmlOps.xmlOperations.Language = "en-US"; return DialogResult.Cancel; }));
            xmlOps.xmlOperations.Language = "en-US";

            // Holding the grammar file open with no sharing makes the write fail. The first answer
            // releases the file and retries, and a count of one box means the retry succeeded.
            FileStream held = new FileStream(grammar, FileMode.Open, FileAccess.Read, FileShare.None);
            Assert.Equal(1, SaveAnswering(delegate { held.Close(); return DialogResult.Retry; }, delegate { return DialogResult.Cancel; }));
            // notepad is expected from the library already loaded, which shows that both files
            // were rewritten.
            Assert.Contains(">notepad<", File.ReadAllText(grammar));
            Assert.Contains("words=\"notepad\"", File.ReadAllText(Path.Combine(program.XmlDocs, "_spchmatch.xml")));
        }

        [Fact]
        public void ASpokenPhraseRunsTheActiveEntryOfItsPrefixTheWayItsCategorySays()
        {
            string ran = Path.Combine(Path.GetTempPath(), "veldanex-ran");
            string script = Path.Combine(Path.GetTempPath(), "veldanex-touch");
            File.Delete(ran);
            // The shell script touches a marker file, so the test can see that the application
            // entry really ran.
            File.WriteAllText(script, "#!/bin/sh\ntouch " + ran + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            program.Ui(delegate
            {
                // Each assignment to SAPIActions.words is expected to add one entry, with fields
                // in the same order as the records above. Going by the checks below, type 3 runs a
                // program, 1 opens a link, 4 plays music and 6 writes an e-mail.
                SAPIActions.words = new string[] { "touch it", script, "1", "3", "en-US", "1", "1;1" };
                // flagged differs from an ordinary link only in its last field, and below it
                // answers to open but not to go to.
                SAPIActions.words = new string[] { "flagged", "http://flagged.example", "1", "1", "en-US", "1", "1;0;1" };
                SAPIActions.words = new string[] { "Some Artist - Some Title", "/nowhere/song.mp3", "1", "4", "en-US", "1", "1" };
                SAPIActions.words = new string[] { "sleepy", "http://sleepy.example", "1", "1", "en-US", "1", "1;1;1" };
                SAPIActions.words = new string[] { "bob", "bob@example.com", "1", "6", "en-US", "1", "1" };
                SAPIActions.save_to_xml();
                // Suspended after the save, so the grammar still hears it.
                SAPIActions.toggleSuspend("sleepy");
            });

            Assert.NotNull(program.SayAndWait("run touch it", "Ran applications: " + script));
            // The script runs as a separate process, so the marker file is polled for rather than
            // checked once.
            Assert.True(program.Until(delegate { return File.Exists(ran); }));
            Assert.NotNull(program.SayAndWait("open flagged", "open flagged -> http://flagged.example"));
            Assert.NotNull(program.SayAndWait("go to flagged", "No entry matched \"go to flagged\""));
            // The music entry answers to either half of its artist - title keyword, said in lower
            // case.
            Assert.NotNull(program.SayAndWait("play some title", "-> /nowhere/song.mp3"));
            Assert.NotNull(program.SayAndWait("play some artist", "-> /nowhere/song.mp3"));
            Assert.NotNull(program.SayAndWait("open sleepy", "No entry matched \"open sleepy\""));
            Assert.NotNull(program.SayAndWait("write to bob", "e-mail: bob@example.com"));
            // press save is not added here; it relies on a keyboard keys entry already in the
            // library, with ^s being the SendKeys form of Ctrl+S.
            Assert.NotNull(program.SayAndWait("press save", "Ran keyboard keys: ^s"));
        }
    }
}
