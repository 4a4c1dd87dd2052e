using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The stand-in line, ErrorReport and the forms are shared static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Answers the modal dialogs that a job opens, so that no test waits for a user.
    /// </summary>
    internal static class UiHelper
    {
        /// <summary>
        /// Runs the action; every message box it opens is closed at once. Gives "caption: text" of each.
        /// </summary>
        public static List<string> CloseMessageBoxes(Action action)
        {
            var shown = new List<string>();
            AnswerDialogs(action, f =>
            {
                if (f.GetType().Name != "MessageBoxForm")
                    return false;
                shown.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                f.Close();
                return true;
            });
            return shown;
        }

        /// <summary>
        /// Runs the action; a file dialog it opens gets the file name typed in and its Save/Open button pressed.
        /// </summary>
        public static void AnswerFileDialog(string fileName, Action action)
        {
            // Mono's file dialog opens in the folder it noted last in ~/.mono/mwf_config; where that
            // folder is gone (an earlier clone), it falls back to ~/Desktop, and a message box no one
            // answers says when that is missing.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Desktop"));
            AnswerDialogs(action, f =>
            {
                if (f.GetType().Name != "DialogForm")
                    return false;
                f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = fileName;
                f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                return true;
            });
        }

        private static void AnswerDialogs(Action action, Func<Form, bool> answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    answer(f);
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }

        /// <summary>
        /// Pumps the messages of this thread until done() holds, ten seconds at most.
        /// </summary>
        public static bool PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
                Application.DoEvents();
            return done();
        }
    }
}
