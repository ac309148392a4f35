using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.ProgressControl;
using Xunit;

namespace MyData.Tests
{
    public class ProgressHelperTests
    {
        [Fact]
        public void LongJobShowsUpdatesAndClosesItsProgressWindow()
        {
            using (var owner = new Form())
            {
                owner.Show();
                MarqueeProgressHelper.ShowProgressForm(owner, "Calculating report data...");
                var progressForm = MarqueeProgressHelper.GetProgressForm(owner);
                Assert.NotNull(progressForm);
                Assert.True(progressForm.Visible);
                Assert.Same(owner, progressForm.Owner);

                MarqueeProgressHelper.UpdateStatus(owner, "Saving & closing");
                Assert.Contains(progressForm.Controls.Cast<Control>(), c => c is Label && c.Text == "Saving && closing");

                MarqueeProgressHelper.CloseProgressForm(owner);
                Assert.Null(MarqueeProgressHelper.GetProgressForm(owner));
                Assert.True(progressForm.IsDisposed);
                // closing again is harmless
                MarqueeProgressHelper.CloseProgressForm(owner);
            }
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
                Assert.NotNull(MarqueeProgressHelper.GetProgressForm(presenter));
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
