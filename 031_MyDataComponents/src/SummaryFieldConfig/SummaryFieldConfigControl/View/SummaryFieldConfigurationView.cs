/*
 * A dialog whose grid binds straight to the presenter's model list, so rows the presenter adds or
 * removes appear without the view copying them. Add goes to the presenter unchecked, and Remove
 * passes the current row's unique ID. Save first checks every model's validity and calls the
 * presenter only when all pass. Any non-empty string the presenter returns is treated as an error
 * and shown as a warning; null or empty means success.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.Control;
using MyData.Components.SummaryFieldConfig.SummaryFieldConfigControl.Model;

namespace MyData.Components.SummaryFieldConfig.SummaryFieldConfigControl.View
{
    /// <summary>
    /// The summary fields of an asset category: each a name, the database function that computes
    /// it and its display format; added, removed and saved through the presenter.
    /// </summary>
    public class SummaryFieldConfigurationView : MyDataBaseForm
    {
        private readonly ISummaryFieldConfigViewPresenter presenter;
        /// <summary>
        /// Columns are declared by hand because AutoGenerateColumns is off. Rows can only come and
        /// go through the buttons, so the model list stays the presenter's to change.
        /// </summary>
        private readonly DataGridView grid = new DataGridView
        {
            Name = "gridSummaryFields", Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false,
            AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };
        private readonly SimpleButton buttonAdd = new SimpleButton { Name = "buttonAdd", Text = "Add" };
        private readonly SimpleButton buttonRemove = new SimpleButton { Name = "buttonRemove", Text = "Remove" };
        private readonly SimpleButton buttonSave = new SimpleButton { Name = "buttonSave", Text = "Save" };
        /// <summary>
        /// DialogResult Cancel, together with CancelButton below, lets Close or Escape end the
        /// dialog without a handler.
        /// </summary>
        private readonly SimpleButton buttonClose = new SimpleButton { Name = "buttonClose", Text = "Close", DialogResult = DialogResult.Cancel };

        public SummaryFieldConfigurationView(ISummaryFieldConfigViewPresenter presenter, IWin32Window parentForm)
        {
            this.presenter = presenter;
            Text = "Summary Field Configuration";
            ClientSize = new Size(640, 360);
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "FieldName", DataPropertyName = "FieldName", HeaderText = "Field Name", Width = 180 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "FieldFunctionName", DataPropertyName = "FieldFunctionName", HeaderText = "Function", Width = 240 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "FieldFormatString", DataPropertyName = "FieldFormatString", HeaderText = "Format", Width = 160 });
            grid.DataSource = presenter.Model;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            // Right-to-left flow puts the first control rightmost: Close, then Save, Remove and
            // Add to its left.
            buttons.Controls.AddRange(new System.Windows.Forms.Control[] { buttonClose, buttonSave, buttonRemove, buttonAdd });
            Controls.Add(grid);
            Controls.Add(buttons);
            CancelButton = buttonClose;

            buttonAdd.Click += (s, e) => presenter.CreateSummaryFieldConfiguration();
            buttonRemove.Click += (s, e) => remove();
            buttonSave.Click += (s, e) => save();
        }

        private void remove()
        {
            // With no current row, Remove does nothing.
            if (grid.CurrentRow == null)
            {
                return;
            }
            // Every bound item is taken to be a SummaryFieldConfigurationValidationModel; the cast
            // throws if the model holds another type.
            var model = (SummaryFieldConfigurationValidationModel)grid.CurrentRow.DataBoundItem;
            report(presenter.RemoveSelectedSummaryFieldConfiguration(model.FieldUniqueID.ToString()));
        }

        /// <summary>
        /// Only valid fields are saved: the first field's errors are shown otherwise.
        /// </summary>
        private void save()
        {
            // Commits the cell being edited into its bound model, so the validity check sees the
            // value just typed.
            grid.EndEdit();
            var invalid = presenter.Model.FirstOrDefault(model => !model.IsValid);
            if (invalid != null)
            {
                // The error messages go one per line, and the presenter is not called while any
                // model is invalid.
                report(string.Join(Environment.NewLine, invalid.ErrorMessages));
                return;
            }
            report(presenter.SaveAllConfigurations());
        }

        private void report(string error)
        {
            if (!string.IsNullOrEmpty(error))
            {
                // The dialog's title doubles as the message caption.
                presenter.MessageService.ShowMessage(this, Text, error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
