/*
 * Builds a form on the UI thread with a label, rich text box, grid, combo box, tool strip and
 * status strip. Once the form is shown, it starts a background worker that changes each of them
 * only through ThreadSafeAccess. Because the worker is a background thread, closing the window
 * ends Application.Run and the process without waiting for it.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TSA = ThreadSafeAccess.ThreadSafeAccess;
using ThreadSafeAccess;

namespace ThreadSafeAccessExample
{
    /// <summary>
    /// Example for ThreadSafeAccess: a worker thread, started when the form is shown, changes
    /// every kind of control the library handles. Close the window to end it.
    /// </summary>
    static class Program
    {
        #region CONTROLS
        /// <summary>
        /// The controls are static fields so that Main builds the form from them and Worker reaches
        /// the same instances from the other thread.
        /// </summary>
        static Form form = new Form { Text = "ThreadSafeAccess example", ClientSize = new Size(600, 330) };
        static ToolStrip toolStrip = new ToolStrip();
        static ToolStripLabel toolLabel = new ToolStripLabel("tool strip: waiting");
        static StatusStrip statusStrip = new StatusStrip();
        static ToolStripStatusLabel statusLabel = new ToolStripStatusLabel("status strip: waiting");
        static Label label = new Label { Location = new Point(10, 35), Size = new Size(580, 20), Text = "label: waiting" };
        static RichTextBox richTextBox = new RichTextBox { Location = new Point(10, 60), Size = new Size(280, 130) };
        static DataGridView dataGridView = new DataGridView { Location = new Point(300, 60), Size = new Size(290, 130) };
        /// <summary>
        /// The Simple style keeps the list open, so the items the worker clears and adds are
        /// visible without dropping it down.
        /// </summary>
        static ComboBox comboBox = new ComboBox { Location = new Point(10, 200), Size = new Size(280, 90), DropDownStyle = ComboBoxStyle.Simple };
        #endregion

        [STAThread]
        static void Main()
        {
            toolStrip.Items.Add(toolLabel);
            statusStrip.Items.Add(statusLabel);
            comboBox.Items.Add("set on the UI thread");
            form.Controls.AddRange(new Control[] { label, richTextBox, dataGridView, comboBox, toolStrip, statusStrip });
            // Starting on Shown rather than before Application.Run means the form and its controls
            // already exist on screen when the worker's first call arrives.
            form.Shown += (s, e) => new Thread(Worker) { IsBackground = true }.Start();
            Application.Run(form);
        }

        /// <summary>
        /// Runs on the worker thread: every change goes through ThreadSafeAccess.
        /// </summary>
        static void Worker()
        {
            TSA.ChangeLabelText(label, "ThreadSafeAccess " + Informations.Version + " (label set from the worker thread)");
            TSA.ChangeLabelColor(label, Color.Red);
            for (int i = 1; i <= 3; i++)
            {
                TSA.AppendText(richTextBox, "Entry " + i + " from the worker thread");
                // The pauses let the three entries appear one after another.
                Thread.Sleep(200);
            }
            TSA.ChangeToolStripLabelText(toolStrip, toolLabel, "tool strip: set from the worker thread");
            TSA.ChangeStatusStripLabelText(statusStrip, statusLabel, "status strip: set from the worker thread");
            TSA.ChangeDataSetThreadSave(dataGridView, new[]
            {
                new { Address = 1, Module = "GIA 20 EB PK" },
                new { Address = 2, Module = "GIA 20 EB" },
            });
            // Removes the entry that Main added on the UI thread before the worker adds its own.
            TSA.ClearComboBoxItems(comboBox);
            TSA.AddComboBoxItem(comboBox, "COM 1 (added by the worker)");
            TSA.AddComboBoxItem(comboBox, "COM 2 (added by the worker)");
        }
    }
}
