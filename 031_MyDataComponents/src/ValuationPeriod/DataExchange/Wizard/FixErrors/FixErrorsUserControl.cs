/*
 * Lists the transformation errors of the current mapping and lets the user correct a cell in
 * place. RefreshErrors runs MappingDetails.Validate and keeps the errors in a list whose order
 * matches the list box items. fix uses the selected index into that list and writes the typed text
 * back to the row. It then calls RefreshErrors again, so corrected cells drop out of the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;
using DevExpress.XtraEditors;

namespace MyData.Components.ValuationPeriod.DataExchange.Wizard.FixErrors
{
    /// <summary>
    /// The closing balance wizard's data error page: each spreadsheet cell whose value does not
    /// convert to what its mapped column takes, by worksheet, row and column. Double-clicking an
    /// entry asks for the cell's new value.
    /// </summary>
    public class FixErrorsUserControl : XtraUserControl
    {
        private readonly ListBox errorList;
        /// <summary>
        /// Kept parallel to errorList's items; RefreshErrors rebuilds both together.
        /// </summary>
        private List<TransformationError> errors = new List<TransformationError>();

        public FixErrorsUserControl()
        {
            errorList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, Name = "errorList" };
            errorList.DoubleClick += delegate { fix(errorList.SelectedIndex); };
            Controls.Add(errorList);
        }

        public MappingDetails MappingDetails { get; set; }

        public bool HasErrors
        {
            get { return errors.Count > 0; }
        }

        public void RefreshErrors()
        {
            // With no mapping set, the list is empty and HasErrors is false.
            errors = MappingDetails == null ? new List<TransformationError>() : MappingDetails.Validate().ToList();
            errorList.Items.Clear();
            foreach (var error in errors)
            {
                // Errors without a row are shown by column only; the others give the row's 1-based
                // position in its table, e.g. the third row reads row 3.
                errorList.Items.Add(error.Row == null
                    ? string.Format("{0}: {1}", error.Column.FieldName, error.ErrMsg)
                    : string.Format("{0}, row {1}, {2} '{3}': {4}", error.Row.Owner.TableName, error.Row.Owner.Rows.ToList().IndexOf(error.Row) + 1,
                                    error.Column.FieldName, error.Row[error.Column], error.ErrMsg));
            }
        }

        private void fix(int index)
        {
            // An empty selection gives -1, and errors without a row have no cell to edit.
            if (index < 0 || errors[index].Row == null)
                return;
            var error = errors[index];
            using (var form = new XtraForm { Text = "Fix value", ClientSize = new Size(300, 60), StartPosition = FormStartPosition.CenterParent })
            {
                var valueTB = new TextEdit { Dock = DockStyle.Top, Text = Convert.ToString(error.Row[error.Column]) };
                var okButton = new SimpleButton { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(valueTB);
                form.Controls.Add(okButton);
                form.AcceptButton = okButton;
                // Cancelling or closing the dialog leaves the value and the list as they were.
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                // The text is stored as typed; whether it now converts is decided by the
                // validation in RefreshErrors.
                error.Row[error.Column] = valueTB.Text;
            }
            RefreshErrors();
        }
    }
}
