/*
 * Checks the ThreadSafeAccess helpers by calling each one from a background thread while the test
 * thread pumps messages, so that calls marshalled onto the UI thread can complete. Add puts a
 * control on the form and reads Handle so the handle exists before the worker calls in. OnWorker
 * waits up to ten seconds and rethrows any worker exception on the test thread.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using TSA = ThreadSafeAccess.ThreadSafeAccess;
using Info = ThreadSafeAccess.Informations;

namespace Tests
{
    /// Each call runs on a worker thread against controls whose handles exist, while this thread pumps.
    public class ThreadSafeAccessTests : IDisposable
    {
        /// <summary>
        /// One form per test instance, disposed with all its controls in Dispose.
        /// </summary>
        readonly Form form = new Form();

        /// <summary>
        /// Reading Handle creates the window handle; a cross-thread Invoke on a control without one
        /// throws.
        /// </summary>
        T Add<T>(T c) where T : Control { form.Controls.Add(c); var h = c.Handle; return c; }

        static void OnWorker(Action a)
        {
            Exception e = null;
            // IsBackground keeps a worker that is still waiting from holding the process open.
            var t = new Thread(() => { try { a(); } catch (Exception x) { e = x; } }) { IsBackground = true };
            t.Start();
            var end = DateTime.UtcNow.AddSeconds(10);
            while (t.IsAlive && DateTime.UtcNow < end) Application.DoEvents();
            Assert.False(t.IsAlive, "worker still waits");
            // Rethrowing here makes a worker exception fail the test with its own exception type.
            if (e != null) throw e;
        }

        public void Dispose() { form.Dispose(); }

        [Fact]
        public void Label_TextAndColour()
        {
            var label = Add(new Label());
            OnWorker(() => { TSA.ChangeLabelText(label, "x"); TSA.ChangeLabelColor(label, Color.Red); });
            Assert.Equal("x", label.Text);
            Assert.Equal(Color.Red, label.ForeColor);
        }

        [Fact]
        public void AppendText_NewestOnTop()
        {
            var box = Add(new RichTextBox());
            OnWorker(() => { TSA.AppendText(box, "old"); TSA.AppendText(box, "new"); });
            // Each append puts the new text and a newline above the old text.
            Assert.Equal("new\nold\n", box.Text);
        }

        [Fact]
        public void AppendText_Past7500_DropsOldestLines_KeepsWholeLines()
        {
            var box = Add(new RichTextBox());
            // 20 entries of 500 characters each (with the newline): 10000 in all. (Few entries: each
            // append sets the whole text, which Mono's RichTextBox lays out slowly.)
            OnWorker(() => { for (int i = 0; i < 20; i++) TSA.AppendText(box, i.ToString("D3") + new string('.', 495) + "|"); });
            string[] lines = box.Text.Split('\n');
            // The last entry, 019, is on top, and the first, 000, has been cut.
            Assert.StartsWith("019", lines[0]);
            Assert.DoesNotContain(lines, l => l.StartsWith("000"));
            // Cut to 7500 or less before the newest entry goes on top.
            Assert.InRange(box.Text.Length, 7500, 8000);
            // Every remaining line ends with "|", so the cut removed whole lines only.
            Assert.All(lines.Where(l => l.Length > 0), l => Assert.EndsWith("|", l));
            // One entry past 7500 with no newline of its own is dropped whole; the next append is kept.
            var single = Add(new RichTextBox());
            OnWorker(() => { TSA.AppendText(single, new string('.', 7600)); TSA.AppendText(single, "new"); });
            Assert.Equal("new\n", single.Text);
        }

        [Fact]
        public void ToolStripAndStatusStrip_LabelText()
        {
            var tool = Add(new ToolStrip());
            var status = Add(new StatusStrip());
            var toolLabel = new ToolStripLabel();
            var statusLabel = new ToolStripStatusLabel();
            tool.Items.Add(toolLabel);
            status.Items.Add(statusLabel);
            OnWorker(() =>
            {
                // ToolStrip items are not controls and have no Invoke, so the owning strip is
                // passed as well.
                TSA.ChangeToolStripLabelText(tool, toolLabel, "tool");
                TSA.ChangeStatusStripLabelText(status, statusLabel, "status");
            });
            Assert.Equal("tool", toolLabel.Text);
            Assert.Equal("status", statusLabel.Text);
        }

        [Fact]
        public void DataGridView_DataSource()
        {
            var grid = Add(new DataGridView());
            var data = new[] { new { Name = "a" }, new { Name = "b" } };
            // The same array instance becomes the DataSource, and the grid builds a column from
            // its Name property.
            OnWorker(() => TSA.ChangeDataSetThreadSave(grid, data));
            Assert.Same(data, grid.DataSource);
            Assert.Equal("b", grid.Rows[1].Cells[0].Value);
        }

        [Fact]
        public void ComboBox_AddAndClear()
        {
            var combo = Add(new ComboBox());
            // Adding the same item twice keeps both entries.
            OnWorker(() => { TSA.AddComboBoxItem(combo, "a"); TSA.AddComboBoxItem(combo, "a"); });
            Assert.Equal(new object[] { "a", "a" }, combo.Items.Cast<object>());
            OnWorker(() => TSA.ClearComboBoxItems(combo));
            Assert.Empty(combo.Items);
        }

        [Fact]
        public void DllInformation_NamesThreadSafeAccessAssembly()
        {
            var name = typeof(TSA).Assembly.GetName();
            // The static GUID, Version, Filename and ProgrammedOn on the class must match those on
            // Informations. Version must equal the assembly version, and ProgrammedOn must be in
            // UTC.
            Assert.Equal(Info.GUID, TSA.GUID);
            Assert.All(new[] { TSA.Version, Info.Version }, v => Assert.Equal(name.Version, v));
            Assert.All(new[] { TSA.Filename, Info.Filename }, f => Assert.Equal("ThreadSafeAccess.dll", f));
            Assert.All(new[] { TSA.ProgrammedOn, Info.ProgrammedOn }, d => Assert.Equal(DateTimeKind.Utc, d.Kind));
        }
    }
}
