/*
 * Builds an audit details editor as a two-column grid of captioned editors above a bottom bar with
 * OK and Cancel. InitializeControl must run before the user edits anything. It binds the control
 * to the presenter's view model, copies the model's values into the editors and then sends each
 * later edit straight back to the model. The comment is the one field held back until accept,
 * which asks the model whether it is valid and then either lists its errors or sets the hosting
 * form's result to OK.
 */
using System;
using System.Windows.Forms;
using Cysalix.Controls.AuditControl;
using DevExpress.XtraEditors;

namespace MyData.Components.AuditControl
{
    /// <summary>
    /// The audit details of a change to an asset's valuation: the comment (required), the reason,
    /// type and impact of the change and the valuer; each edit is written to the asset's row
    /// through the audit view model. OK closes the popup when the model is valid, Cancel closes
    /// it as is.
    /// </summary>
    public class CysalixAuditControl : XtraUserControl
    {
        private readonly MemoEdit memoAuditComment = new MemoEdit { Name = "memoAuditComment", Dock = DockStyle.Fill };
        private readonly TextEdit textChangeReason = new TextEdit { Name = "textChangeReason", Dock = DockStyle.Fill };
        private readonly TextEdit textChangeType = new TextEdit { Name = "textChangeType", Dock = DockStyle.Fill };
        private readonly TextEdit textImpact = new TextEdit { Name = "textImpact", Dock = DockStyle.Fill };
        private readonly TextEdit textValuer = new TextEdit { Name = "textValuer", Dock = DockStyle.Fill };
        private readonly TextEdit textValuerFirm = new TextEdit { Name = "textValuerFirm", Dock = DockStyle.Fill };
        private readonly DateEdit dateValuerValuation = new DateEdit { Name = "dateValuerValuation", Dock = DockStyle.Fill };
        private AuditViewModel viewModel;

        public CysalixAuditControl()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            add(layout, "Audit Comment *", memoAuditComment);
            add(layout, "Change Reason", textChangeReason);
            add(layout, "Change Type", textChangeType);
            add(layout, "Impact", textImpact);
            add(layout, "Valuer", textValuer);
            add(layout, "Valuer Firm", textValuerFirm);
            add(layout, "Valuation Date", dateValuerValuation);
            // Row 0 holds the comment memo, so switching its style to 100 percent gives the memo
            // all the height the auto-sized rows leave over.
            layout.RowStyles[0].SizeType = SizeType.Percent;
            layout.RowStyles[0].Height = 100;
            var okButton = new SimpleButton { Text = "OK", Name = "okButton" };
            okButton.Click += delegate { accept(); };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            // With right-to-left flow, the first button added sits at the far right, which puts
            // Cancel to the right of OK.
            buttons.Controls.Add(new SimpleButton { Text = "Cancel", Name = "cancelButton", DialogResult = DialogResult.Cancel });
            buttons.Controls.Add(okButton);
            // The fill layout is added before the bottom-docked bar, so the bar docks first and
            // the layout fills the space above it.
            Controls.Add(layout);
            Controls.Add(buttons);
        }

        /// <summary>
        /// Each call appends an auto-sized row style and places the caption and editor in that new
        /// row, so the row index is the style count less one: the first call lands in row 0 and the
        /// seventh in row 6.
        /// </summary>
        private static void add(TableLayoutPanel layout, string caption, System.Windows.Forms.Control editor)
        {
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, layout.RowStyles.Count - 1);
            layout.Controls.Add(editor, 1, layout.RowStyles.Count - 1);
        }

        /// <summary>
        /// Shows the presenter's audit details and writes the edits back to them. The comment is
        /// taken on OK (the model prefixes it with the user each time it is set).
        /// </summary>
        public void InitializeControl(ICysalixAuditControlPresenter presenter)
        {
            // The cast throws if the presenter's view model is of another type; the field it fills
            // is what every edit handler and accept later write to.
            viewModel = (AuditViewModel)presenter.AuditViewModel;
            textChangeReason.Text = viewModel.ChangeReason;
            textChangeType.Text = viewModel.ChangeType;
            textImpact.Text = viewModel.Impact;
            textValuer.Text = viewModel.Valuer;
            textValuerFirm.Text = viewModel.ValuerFirm;
            dateValuerValuation.EditValue = viewModel.ValuerValuationDate;

            // The handlers are attached only after the editors are filled, so filling them does
            // not write the same values back to the model.
            textChangeReason.EditValueChanged += (s, e) => viewModel.ChangeReason = textChangeReason.Text;
            textChangeType.EditValueChanged += (s, e) => viewModel.ChangeType = textChangeType.Text;
            textImpact.EditValueChanged += (s, e) => viewModel.Impact = textImpact.Text;
            textValuer.EditValueChanged += (s, e) => viewModel.Valuer = textValuer.Text;
            textValuerFirm.EditValueChanged += (s, e) => viewModel.ValuerFirm = textValuerFirm.Text;
            // A cleared date, or any value that is not a DateTime, reaches the model as null.
            dateValuerValuation.EditValueChanged += (s, e) => viewModel.ValuerValuationDate = dateValuerValuation.EditValue as DateTime?;
        }

        private void accept()
        {
            // An empty memo is set on the model as null rather than as an empty string; the
            // model's IsValid and ErrorMessages then decide whether OK may proceed.
            viewModel.AuditComment = string.IsNullOrEmpty(memoAuditComment.Text) ? null : memoAuditComment.Text;
            if (!viewModel.IsValid)
            {
                // Each error goes on its own line of a warning box, and the popup stays open so
                // the user can correct the values.
                XtraMessageBox.Show(this, string.Join(Environment.NewLine, viewModel.ErrorMessages), "Please fix the errors",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // FindForm is expected to return the hosting form; setting that form's DialogResult to
            // OK closes it when it is shown modally.
            FindForm().DialogResult = DialogResult.OK;
        }
    }
}
