/*
 * A modal dialog that offers Delete, Dispose or Cancel for an asset. Delete and Dispose both close
 * it with OK, so the caller reads the choice from the result field after ShowDialog returns.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MyData.Components.AssetRegister
{
    /// <summary>
    /// Asks whether the asset is to be deleted (as if it never existed) or disposed (kept, marked
    /// disposed), or neither; the answer is in <see cref="result"/>.
    /// </summary>
    public class AssetDeleteConfirmDialog : XtraForm
    {
        /// <summary>
        /// Starts as Cancel, so the Cancel button, Escape or the close box leave it unchanged.
        /// </summary>
        public AssetRecordViewPresenter.DeleteDialogResult result = AssetRecordViewPresenter.DeleteDialogResult.Cancel;

        public AssetDeleteConfirmDialog()
        {
            Text = "Delete or Dispose Asset";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(420, 110);

            var question = new Label
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(8),
                Text = "Delete removes the asset as if it had never existed. Dispose keeps the asset's history and marks it disposed." +
                       System.Environment.NewLine + "What do you want to do?",
            };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var dispose = new SimpleButton { Text = "Dispose" };
            var delete = new SimpleButton { Text = "Delete" };
            dispose.Click += (sender, e) => answer(AssetRecordViewPresenter.DeleteDialogResult.Dispose);
            delete.Click += (sender, e) => answer(AssetRecordViewPresenter.DeleteDialogResult.Delete);
            // The right-to-left flow places Cancel at the far right, then Dispose, then Delete.
            buttons.Controls.AddRange(new System.Windows.Forms.Control[] { cancel, dispose, delete });
            Controls.Add(question);
            Controls.Add(buttons);
            CancelButton = cancel;
        }

        private void answer(AssetRecordViewPresenter.DeleteDialogResult answer)
        {
            result = answer;
            // Setting DialogResult on a modal form closes it, which is why the answer is stored
            // first.
            DialogResult = DialogResult.OK;
        }
    }
}
