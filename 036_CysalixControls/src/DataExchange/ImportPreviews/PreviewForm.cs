using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.DataExchange.ImportPreviews
{
    /// <summary>
    /// A preview window: the previewed data above Continue and Cancel. Continue closes with OK
    /// only while the data is valid, otherwise it focuses the first error; Cancel stops the
    /// import.
    /// </summary>
    public class PreviewForm : XtraForm
    {
        private readonly Func<bool> isValid;
        private readonly Action focusError;

        protected PreviewForm(Control preview, Func<bool> isValid, Action focusError)
        {
            this.isValid = isValid;
            this.focusError = focusError;
            preview.Dock = DockStyle.Fill;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var cancelButton = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Name = "cancelButton" };
            var continueButton = new SimpleButton { Text = "Continue", Name = "continueButton" };
            continueButton.Click += continueButton_Click;
            buttons.Controls.AddRange(new Control[] { cancelButton, continueButton });

            Controls.Add(preview);
            Controls.Add(buttons);
            CancelButton = cancelButton;
            ClientSize = new Size(800, 560);
        }

        private void continueButton_Click(object sender, EventArgs e)
        {
            if (!isValid())
            {
                focusError();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
