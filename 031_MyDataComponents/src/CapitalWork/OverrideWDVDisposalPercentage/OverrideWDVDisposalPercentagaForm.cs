/*
 * Lets the user override the written down value disposal percentage in a small dialog whose
 * editors are bound to the presenter's view model. Changing the disposed value makes the presenter
 * recalculate the percentage at once, and the percentage itself stays editable for a direct
 * override. OK checks the model, marks the presenter as selected and closes with OK. Cancel or
 * Escape closes with Cancel and leaves IsSelected as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MyData.Components.CapitalWork.OverrideWDVDisposalPercentage
{
    /// <summary>
    /// Overrides the share of the written down value a capital work disposes of: the original
    /// written down value, the written down value disposed and the percentage it gives. OK takes
    /// the percentage when the values are valid.
    /// </summary>
    public class OverrideWDVDisposalPercentagaForm : XtraForm
    {
        private readonly WDVDisposalPercentagePresenter _presenter;

        public OverrideWDVDisposalPercentagaForm(WDVDisposalPercentagePresenter presenter)
        {
            _presenter = presenter;
            var source = new BindingSource { DataSource = presenter.ViewModel };
            var panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Name = "valuesPanel" };
            add(panel, "Original WDV", edit(source, "OriginalWDV", true));
            var disposedEdit = edit(source, "DisposedWDV", false);
            // Every change to the disposed value recalculates and refreshes all editors, so a
            // percentage typed by hand is replaced the next time the disposed value changes.
            disposedEdit.EditValueChanged += delegate { _presenter.CalculateDisposalPercentage(); source.ResetBindings(false); };
            add(panel, "Disposed WDV", disposedEdit);
            // This editor is not read-only: a percentage typed here goes straight to the model and
            // is what OK validates.
            add(panel, "Disposal %", edit(source, "DisposalWdvPercentage", false));
            var okButton = new SimpleButton { Text = "OK", Name = "okButton" };
            okButton.Click += delegate { accept(); };
            var cancelButton = new SimpleButton { Text = "Cancel", Name = "cancelButton", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            Controls.Add(panel);
            Controls.Add(buttons);
            CancelButton = cancelButton;
            ClientSize = new Size(320, 140);
            Text = "Override WDV Disposal Percentage";
        }

        private static TextEdit edit(BindingSource source, string property, bool readOnly)
        {
            var result = new TextEdit { Name = property, Dock = DockStyle.Fill };
            result.Properties.ReadOnly = readOnly;
            // Values are formatted and pushed to the model on each property change rather than
            // when the user leaves the editor.
            result.DataBindings.Add("EditValue", source, property, true, DataSourceUpdateMode.OnPropertyChanged);
            return result;
        }

        /// <summary>
        /// The two-column panel fills its cells in order, putting each label beside its control.
        /// </summary>
        private static void add(TableLayoutPanel panel, string label, System.Windows.Forms.Control control)
        {
            panel.Controls.Add(new LabelControl { Text = label, AutoSize = true });
            panel.Controls.Add(control);
        }

        private void accept()
        {
            if (!_presenter.ViewModel.IsValid)
            {
                XtraMessageBox.Show(this, string.Join(Environment.NewLine, _presenter.ViewModel.ErrorMessages), "Please fix the errors",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _presenter.IsSelected = true;
            // IsSelected is set only after validation passes; setting DialogResult then closes the
            // modal form.
            DialogResult = DialogResult.OK;
        }
    }
}
