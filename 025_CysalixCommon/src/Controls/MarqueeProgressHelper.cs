using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Cysalix.Controls.ProgressControl
{
    /// <summary>
    /// Shows a small window with a running (marquee) bar and a status line while the owner does a
    /// long job. One window per owner: the owner is the key that updates and closes it, and a
    /// form or control owner also has it centred over its form.
    /// </summary>
    public static class MarqueeProgressHelper
    {
        private static readonly Dictionary<object, MarqueeProgressForm> progressForms = new Dictionary<object, MarqueeProgressForm>();
        // Owners whose work ended (CloseProgressForm off a UI thread) before their window was open.
        private static readonly HashSet<object> endedBeforeShown = new HashSet<object>();

        /// <summary>
        /// Shows the window modally over the owner's form and returns once CloseProgressForm (a
        /// worker's completion, which the window's message loop delivers) has closed it, or at once
        /// when the work has already ended.
        /// </summary>
        public static void ShowProgressForm(object owner, string status)
        {
            MarqueeProgressForm progressForm = Show(owner, status, true);
            if (progressForm == null)
            {
                return;
            }
            try
            {
                progressForm.ShowDialog(progressForm.Owner);
            }
            finally
            {
                progressForm.Waiting = false;
                // Hidden (not closed) it stays the owner's, to be shown again or closed.
                if (GetProgressForm(owner) != progressForm)
                {
                    progressForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Opens the owner's window; a modeless one is shown at once, for work done on the UI thread.
        /// </summary>
        internal static MarqueeProgressForm Show(object owner, string status, bool modal)
        {
            close(owner, false);

            MarqueeProgressForm progressForm = new MarqueeProgressForm();
            progressForm.Status = status;
            progressForm.Waiting = modal;
            lock (progressForms)
            {
                if (modal && endedBeforeShown.Remove(owner))
                {
                    progressForm.Dispose();
                    return null;
                }
                progressForms[owner] = progressForm;
            }

            Control ownerControl = owner as Control;
            Form ownerForm = ownerControl != null ? ownerControl.FindForm() : null;
            if (ownerForm != null && ownerForm.Visible)
            {
                progressForm.StartPosition = FormStartPosition.Manual;
                progressForm.Location = new Point(
                    ownerForm.Left + (ownerForm.Width - progressForm.Width) / 2,
                    ownerForm.Top + (ownerForm.Height - progressForm.Height) / 2);
                progressForm.Owner = ownerForm;
            }
            if (!modal)
            {
                progressForm.Show();
                progressForm.Refresh();
            }
            return progressForm;
        }

        public static void UpdateStatus(object owner, string status)
        {
            MarqueeProgressForm progressForm = GetProgressForm(owner) as MarqueeProgressForm;
            if (progressForm != null)
            {
                progressForm.Status = status;
                progressForm.Refresh();
            }
        }

        /// <summary>
        /// The owner's progress window, or null when it has none open.
        /// </summary>
        public static Form GetProgressForm(object owner)
        {
            lock (progressForms)
            {
                MarqueeProgressForm progressForm;
                progressForms.TryGetValue(owner, out progressForm);
                return progressForm;
            }
        }

        public static void CloseProgressForm(object owner)
        {
            close(owner, true);
        }

        private static void close(object owner, bool workEnded)
        {
            MarqueeProgressForm progressForm;
            lock (progressForms)
            {
                if (!progressForms.TryGetValue(owner, out progressForm))
                {
                    if (workEnded && !Application.MessageLoop)
                    {
                        endedBeforeShown.Add(owner);
                    }
                    return;
                }
                progressForms.Remove(owner);
                progressForm.Ended = true;
            }
            if (progressForm.InvokeRequired)
            {
                progressForm.BeginInvoke(new MethodInvoker(progressForm.Close));
            }
            else if (progressForm.IsHandleCreated)
            {
                progressForm.Close();
            }
            if (!progressForm.Waiting)
            {
                progressForm.Dispose();
            }
        }

        internal class MarqueeProgressForm : Form
        {
            private readonly Label statusLabel = new Label();

            /// <summary>Closed before its modal window came up (its work ended first).</summary>
            public volatile bool Ended;

            /// <summary>Its ShowProgressForm is waiting on it, and disposes it once closed.</summary>
            public volatile bool Waiting;

            public MarqueeProgressForm()
            {
                ProgressBar progressBar = new ProgressBar();
                progressBar.Style = ProgressBarStyle.Marquee;
                progressBar.Dock = DockStyle.Bottom;
                progressBar.Height = 18;
                statusLabel.Dock = DockStyle.Fill;
                statusLabel.TextAlign = ContentAlignment.MiddleCenter;
                Controls.Add(statusLabel);
                Controls.Add(progressBar);

                ClientSize = new Size(300, 60);
                ControlBox = false;
                FormBorderStyle = FormBorderStyle.FixedToolWindow;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterScreen;
                Text = "Please wait";
            }

            protected override void OnShown(EventArgs e)
            {
                base.OnShown(e);
                if (Ended)
                {
                    Close();
                }
            }

            public string Status
            {
                get { return statusLabel.Text; }
                // "&" would otherwise underline the next letter.
                set { statusLabel.Text = value == null ? string.Empty : value.Replace("&", "&&"); }
            }
        }
    }
}
