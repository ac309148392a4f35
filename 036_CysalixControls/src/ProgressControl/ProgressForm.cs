/*
 * A small fixed tool window with a status label above a bar. Every setter refreshes the window
 * caption: the status alone, or, in ShowProgressInCaption style, the status followed by the value
 * and the maximum, with the bar hidden.
 */
using System.Windows.Forms;

namespace Cysalix.Controls.ProgressControl
{
    /// <summary>
    /// A small window showing how far a long task has come: a status line and, by its style, a
    /// bar of Progress out of TotalTask or the count in its caption.
    /// </summary>
    public class ProgressForm : Form
    {
        /// <summary>
        /// Only ShowProgressInCaption changes anything here; the other three keep the bar visible
        /// and the caption showing the status alone.
        /// </summary>
        public enum ProgressStyle { Progress, Determined, ShowProgress, ShowProgressInCaption }

        private readonly Label statusLabel = new Label { Dock = DockStyle.Top, Height = 20 };
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Top };
        private ProgressStyle showProgress = ProgressStyle.Progress;
        private string status;

        public ProgressForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(300, 46);
            // The label is added last, so it docks first and sits above the bar.
            Controls.Add(progressBar);
            Controls.Add(statusLabel);
        }

        public string Status
        {
            get { return status; }
            set { status = value; statusLabel.Text = value; ShowCaption(); }
        }

        public int TotalTask
        {
            get { return progressBar.Maximum; }
            set { progressBar.Maximum = value; ShowCaption(); }
        }

        public int Progress
        {
            get { return progressBar.Value; }
            // Out-of-range values are clamped, e.g. with a maximum of 100, 150 shows as 100.
            set { progressBar.Value = System.Math.Max(progressBar.Minimum, System.Math.Min(progressBar.Maximum, value)); ShowCaption(); }
        }

        public ProgressStyle ShowProgress
        {
            get { return showProgress; }
            set { showProgress = value; progressBar.Visible = value != ProgressStyle.ShowProgressInCaption; ShowCaption(); }
        }

        private void ShowCaption()
        {
            // E.g. status "Copying", value 3, maximum 10 gives "Copying 3 of 10".
            Text = showProgress == ProgressStyle.ShowProgressInCaption
                ? string.Format("{0} {1} of {2}", status, progressBar.Value, progressBar.Maximum)
                : status;
        }
    }
}
