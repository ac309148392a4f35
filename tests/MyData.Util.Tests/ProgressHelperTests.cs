/*
 * Tests the marquee progress window, which is kept per owner. ShowProgressForm blocks as a modal
 * window until CloseProgressForm is called for the same owner, and UpdateStatus reaches the
 * window's label. A close that arrives before the show makes the show return at once.
 * UILoadProgressHelper opens one window per presenter object, and closing one of them leaves the
 * others open.
 */
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Cysalix.Controls.ProgressControl;
using Xunit;

namespace MyData.Tests
{
    public class ProgressHelperTests
    {
        [Fact]
        public void LongJobsProgressWindowHoldsItsCallerUntilTheWorkersCompletionClosesIt()
        {
            using (var owner = new Form())
            {
                owner.Show();
                Form progressForm = null;
                string status = null;
                bool completed = false;
                var worker = new BackgroundWorker { WorkerReportsProgress = true };
                // Progress is reported halfway, so the update arrives while the modal window is
                // up; the first sleep gives ShowProgressForm time to open the window.
                worker.DoWork += (sender, e) => { Thread.Sleep(300); worker.ReportProgress(50, "Saving & closing"); Thread.Sleep(300); };
                worker.ProgressChanged += (sender, e) =>
                {
                    MarqueeProgressHelper.UpdateStatus(owner, (string)e.UserState);
                    progressForm = MarqueeProgressHelper.GetProgressForm(owner);
                    status = progressForm.Controls.OfType<Label>().Single().Text;
                    Assert.True(progressForm.Modal);
                    Assert.Same(owner, progressForm.Owner);
                };
                worker.RunWorkerCompleted += (sender, e) => { completed = true; MarqueeProgressHelper.CloseProgressForm(owner); };
                worker.RunWorkerAsync();

                // The call waits here in the window's modal loop, which also delivers the worker's
                // events on this thread; the completion handler closes the window and lets the
                // call return.
                MarqueeProgressHelper.ShowProgressForm(owner, "Calculating report data...");

                Assert.True(completed);
                // The reported text had one ampersand, and the label holds two, because a single &
                // in a label marks a mnemonic and would not be shown.
                Assert.Equal("Saving && closing", status);
                Assert.Null(MarqueeProgressHelper.GetProgressForm(owner));
                Assert.True(progressForm.IsDisposed);
                Assert.True(owner.Enabled);
            }
        }

        [Fact]
        public void WorkThatEndedBeforeItsWindowIsShownDoesNotHoldTheCaller()
        {
            var owner = new object();
            // a completion off the UI thread, before the caller came to show the window
            var done = new Thread(() => MarqueeProgressHelper.CloseProgressForm(owner));
            done.Start();
            done.Join();

            MarqueeProgressHelper.ShowProgressForm(owner, "Reading excel file...");

            Assert.Null(MarqueeProgressHelper.GetProgressForm(owner));
        }

        [Fact]
        public void PresenterThatIsNoControlGetsItsOwnLoadingWindow()
        {
            var presenter = new object();
            var other = new object();
            UILoadProgressHelper.Show(presenter, "Refreshing current record...");
            UILoadProgressHelper.Show(other, "Loading Bridges...");
            try
            {
                Assert.True(MarqueeProgressHelper.GetProgressForm(presenter).Visible);
                UILoadProgressHelper.Close(presenter);
                Assert.Null(MarqueeProgressHelper.GetProgressForm(presenter));
                Assert.NotNull(MarqueeProgressHelper.GetProgressForm(other));
            }
            finally
            {
                UILoadProgressHelper.Close(other);
            }
        }
    }
}
