using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class ThreadSafeAccessTests
    {
        [Fact]
        public void ChangeLabelText_FromWorkerThread()
        {
            using (var form = new Form())
            {
                var label = new Label();
                form.Controls.Add(label);
                form.CreateControl();
                var h = label.Handle;
                var t = new Thread(() => ThreadSafeAccess.ThreadSafeAccess.ChangeLabelText(label, "x"));
                t.Start();
                while (t.IsAlive) Application.DoEvents();
                Assert.Equal("x", label.Text);
            }
        }
    }
}
