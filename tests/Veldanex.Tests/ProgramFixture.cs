using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Veldanex.SpeechEngine;
using Xunit;

namespace Veldanex.Tests
{
    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }

    /// <summary>
    /// Standard input as the recogniser's microphone: each line said is one utterance.
    /// </summary>
    public class Microphone : TextReader
    {
        private BlockingCollection<string> lines = new BlockingCollection<string>();

        public void Say(string line)
        {
            lines.Add(line);
        }

        public override string ReadLine()
        {
            return lines.Take();
        }
    }

    /// <summary>
    /// Starts the program through its entry point on a thread of its own, once for all tests.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        public Main Main;
        public Microphone Microphone = new Microphone();
        public bool HiddenAtStart;
        private BlockingCollection<string> told = new BlockingCollection<string>();
        private Thread program;

        public ProgramFixture()
        {
            Console.SetIn(Microphone);
            program = new Thread(delegate () { typeof(Main).Assembly.EntryPoint.Invoke(null, null); });
            program.IsBackground = true;
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            for (int i = 0; i < 600 && Main == null; i++)
            {
                Thread.Sleep(100);
                foreach (Form form in Application.OpenForms)
                {
                    if (form is Main && form.IsHandleCreated)
                    {
                        Main = (Main)form;
                    }
                }
            }
            HiddenAtStart = Until(delegate { return !Main.Visible; });
            Ui(delegate
            {
                SAPIActions.DetermineText += told.Add;
                SAPIActions.Notify += told.Add;
            });
        }

        /// <summary>
        /// The tray's Exit ends the program.
        /// </summary>
        public void Dispose()
        {
            Ui(delegate { Get<ToolStripMenuItem>(Main, "Exit_strip").PerformClick(); });
            Assert.True(program.Join(10000), "Exit did not end the program");
        }

        public string XmlDocs
        {
            get { return Path.Combine(Application.StartupPath, "XML Docs"); }
        }

        public void Ui(Action action)
        {
            Main.Invoke(action);
        }

        public T Ui<T>(Func<T> function)
        {
            return (T)Main.Invoke(function);
        }

        /// <summary>
        /// Waits up to ten seconds for the condition, tested on the program's thread.
        /// </summary>
        public bool Until(Func<bool> condition)
        {
            for (int i = 0; i < 100; i++)
            {
                if (Ui(condition))
                {
                    return true;
                }
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>
        /// Clears what SAPIActions told, says the line and waits for a message holding the text.
        /// </summary>
        public string SayAndWait(string line, string text)
        {
            string message;
            while (told.TryTake(out message))
            {
            }
            Microphone.Say(line);
            while (told.TryTake(out message, 10000))
            {
                if (message.Contains(text))
                {
                    return message;
                }
            }
            return null;
        }

        /// <summary>
        /// Opens the editor from the tray and picks the category, as a user does.
        /// </summary>
        public void ShowCategory(string name)
        {
            Ui(delegate
            {
                Call(Main, "notifyIcon1_DoubleClick", null, EventArgs.Empty);
                ListViewItem category = Get<ListView>(Main, "menuList").FindItemWithText(name);
                category.Focused = true;
                category.Selected = true;
            });
            Assert.Equal(name, Main.CurrentTypeName);
        }

        /// <summary>
        /// Acts on the next modal window, such as a message box, once it is open.
        /// </summary>
        public void OnModal(Action<Form> action)
        {
            OnModals(delegate (Form form) { action(form); return false; });
        }

        /// <summary>
        /// Acts on each new modal window while the action returns true, or until the timer is stopped.
        /// </summary>
        public System.Windows.Forms.Timer OnModals(Func<Form, bool> action)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            Form answered = null;
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal && form != answered)
                    {
                        answered = form;
                        if (!action(form))
                        {
                            timer.Stop();
                        }
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }
    }
}
