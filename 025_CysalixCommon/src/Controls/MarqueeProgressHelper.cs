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

        public static void ShowProgressForm(object owner, string status)
        {
            CloseProgressForm(owner);

            MarqueeProgressForm progressForm = new MarqueeProgressForm();
            progressForm.Status = status;
            lock (progressForms)
            {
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
                progressForm.Show(ownerForm);
            }
            else
            {
                progressForm.Show();
            }
            progressForm.Refresh();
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
            MarqueeProgressForm progressForm;
            lock (progressForms)
            {
                if (!progressForms.TryGetValue(owner, out progressForm))
                {
                    return;
                }
                progressForms.Remove(owner);
            }
            progressForm.Close();
            progressForm.Dispose();
        }

        private class MarqueeProgressForm : Form
        {
            private readonly Label statusLabel = new Label();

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

            public string Status
            {
                get { return statusLabel.Text; }
                // "&" would otherwise underline the next letter.
                set { statusLabel.Text = value == null ? string.Empty : value.Replace("&", "&&"); }
            }
        }
    }
}
