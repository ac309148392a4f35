/*
 * Shows a form for disposing of one asset, looked up by its unique ID, and backs it with a
 * presenter whose data context holds the disposal values. The date, buyer and comments are written
 * to that context as they change, but the sale value is parsed only when Errors is read. Dispose
 * reads Errors and either lists the messages under the fields or sets the result to OK. The caller
 * can then reach the data through Presenter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Components.AssetDisposal.View
{
    /// <summary>
    /// The disposal of an asset: the date (within the range its presenter allows), the buyer, the
    /// sale value and a comment (required). Dispose closes with OK once the data is valid; Cancel
    /// closes with No (nothing is disposed of).
    /// </summary>
    public class DisposeAssetForm : XtraForm
    {
        private readonly DisposeAssetPresenter _presenter;
        private readonly DateEdit disposalDateEdit;
        private readonly TextEdit buyerEdit;
        private readonly TextEdit sellValueEdit;
        private readonly MemoEdit commentsEdit;
        private readonly LabelControl errorLabel;

        public DisposeAssetForm(IAssetCategoryMetadata metadata, int uniqueId, AssetDatabaseRepository repository)
        {
            if (metadata == null) throw new ArgumentNullException("metadata");
            if (repository == null) throw new ArgumentNullException("repository");

            // The ID is passed as a query parameter, and only the first matching row is used.
            DataTable assets = repository.GetRows(new WherePackage("[uniqueID] = @uniqueID", new Dictionary<string, object> { { "@uniqueID", uniqueId } }));
            if (assets.Rows.Count == 0)
                throw new ArgumentException(string.Format("No {0} asset with unique ID {1}.", metadata.Identifier, uniqueId), "uniqueId");
            _presenter = new DisposeAssetPresenter(metadata, assets.Rows[0]);
            var data = _presenter.DataContext;
            // A data context with no date set yet (DateTime.MinValue) starts on today's date.
            if (data.DisposalDate == DateTime.MinValue)
                data.DisposalDate = DateTime.Today;

            Text = string.Format("Dispose {0} ({1})", assets.Rows[0].GetAssetID(), metadata.UIMetadata.DisplayName);
            ClientSize = new Size(420, 300);
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;

            disposalDateEdit = new DateEdit { Name = "disposalDateEdit", EditValue = data.DisposalDate, Dock = DockStyle.Fill };
            disposalDateEdit.EditValueChanged += delegate
            {
                // A cleared editor holds no DateTime, so the data keeps its last date rather than
                // being set to a blank one.
                if (disposalDateEdit.EditValue is DateTime) data.DisposalDate = (DateTime)disposalDateEdit.EditValue;
            };
            buyerEdit = new TextEdit { Name = "buyerEdit", Text = data.Buyer, Dock = DockStyle.Fill };
            buyerEdit.EditValueChanged += delegate { data.Buyer = buyerEdit.Text; };
            // The sale value has no change handler; its text is read and parsed in Errors.
            sellValueEdit = new TextEdit { Name = "sellValueEdit", Text = data.SellValue.ToString(), Dock = DockStyle.Fill };
            commentsEdit = new MemoEdit { Name = "commentsEdit", Text = data.Comments, Dock = DockStyle.Fill };
            commentsEdit.EditValueChanged += delegate { data.Comments = commentsEdit.Text; };

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 5 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            addRow(table, "Disposed by:", new LabelControl { Text = data.UserName, Name = "userLabel" });
            addRow(table, "Disposal date:", disposalDateEdit);
            addRow(table, "Buyer:", buyerEdit);
            addRow(table, "Sale value ($):", sellValueEdit);
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            addRow(table, "Comments:", commentsEdit);

            // Vertical auto-size lets the label grow downward to fit several wrapped error lines.
            errorLabel = new LabelControl { Dock = DockStyle.Bottom, Name = "errorLabel", ForeColor = Color.Firebrick, AutoSizeMode = LabelAutoSizeMode.Vertical };
            var disposeButton = new SimpleButton { Text = "Dispose", Name = "disposeButton" };
            disposeButton.Click += delegate { dispose(); };
            // The caller sees No, not Cancel, when the user backs out, and setting CancelButton
            // below also maps Escape to this button.
            var cancelButton = new SimpleButton { Text = "Cancel", Name = "cancelButton", DialogResult = DialogResult.No };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(disposeButton);
            CancelButton = cancelButton;

            // Docking starts from the last-added control, so the buttons take the bottom edge, the
            // error label sits above them and the table fills the rest.
            Controls.Add(table);
            Controls.Add(errorLabel);
            Controls.Add(buttons);
        }

        internal DisposeAssetPresenter Presenter
        {
            get { return _presenter; }
        }

        /// <summary>
        /// What stops the disposal (an unreadable sale value, the data's validation messages), none
        /// when it can go ahead.
        /// </summary>
        public string[] Errors
        {
            // Reading Errors also writes the sale value into the data, so the data's own messages
            // are checked against the current text. For example, "" gives 0 and "12.5" gives 12.5,
            // while "abc" leaves the previous value in place and adds the number error ahead of
            // the data's messages.
            get
            {
                double sellValue;
                var errors = new List<string>();
                // Parsing uses the current culture, so the decimal separator follows the user's
                // settings.
                if (string.IsNullOrWhiteSpace(sellValueEdit.Text))
                    _presenter.DataContext.SellValue = 0;
                else if (double.TryParse(sellValueEdit.Text, out sellValue))
                    _presenter.DataContext.SellValue = sellValue;
                else
                    errors.Add("Sale value must be a number.");
                errors.AddRange(_presenter.DataContext.ErrorMessages);
                return errors.ToArray();
            }
        }

        private void dispose()
        {
            var errors = Errors;
            if (errors.Length > 0)
            {
                // Distinct drops any message reported twice before the list is shown one per line,
                // and the form stays open.
                errorLabel.Text = string.Join(Environment.NewLine, errors.Distinct());
                return;
            }
            // Setting DialogResult closes a modally shown form with OK.
            DialogResult = DialogResult.OK;
        }

        private static void addRow(TableLayoutPanel table, string caption, System.Windows.Forms.Control editor)
        {
            // Every row adds exactly two controls, so half the control count is the next row
            // index: the third call sees four controls and fills row 2.
            int row = table.Controls.Count / 2;
            table.Controls.Add(new LabelControl { Text = caption }, 0, row);
            table.Controls.Add(editor, 1, row);
        }
    }
}
