using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.ProgressControl.Multiple.Views
{
    /// <summary>
    /// A modal window over a <see cref="SyncMultipleControl"/>: it shows the items of the
    /// presenter as they run, and its Close button is enabled once the presenter reports that
    /// every item has run (or one has failed), so the user can read each item's outcome.
    /// </summary>
    public class SyncMultipleDialog : XtraForm
    {
        private readonly MultipleProgressBarPresenter presenter;
        private readonly SyncMultipleControl progressControl;
        private readonly SimpleButton closeButton;

        public SyncMultipleDialog(MultipleProgressBarPresenter presenter, string title, string itemColumnCaption)
        {
            this.presenter = presenter;

            progressControl = new SyncMultipleControl { Dock = DockStyle.Fill, Name = "progressControl" };
            progressControl.ItemColumnCaption = itemColumnCaption;
            progressControl.Presenter = presenter;

            closeButton = new SimpleButton { Text = "Close", Dock = DockStyle.Bottom, Enabled = false, Name = "closeButton" };
            closeButton.Click += delegate { DialogResult = DialogResult.OK; };

            Controls.Add(progressControl);
            Controls.Add(closeButton);
            ClientSize = new Size(500, 300);
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = title;

            presenter.ProgressCompleted += presenter_ProgressCompleted;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The items may have run before the window was shown.
            closeButton.Enabled = presenter.Completed;
        }

        private void presenter_ProgressCompleted(object sender, PropertyChangedEventArgs e)
        {
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                BeginInvoke(new PropertyChangedEventHandler(presenter_ProgressCompleted), sender, e);
                return;
            }
            closeButton.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                presenter.ProgressCompleted -= presenter_ProgressCompleted;
            }
            base.Dispose(disposing);
        }
    }
}
