/*
 * Hosts the disposal percentage calculation: editors bound to the presenter's view model through a
 * binding source, a radio group of disposal options, and Calculate, OK and Cancel buttons.
 * Calculate runs the presenter method for the chosen option and refreshes the editors. OK
 * recalculates, checks the model and marks the presenter as selected before closing, while Cancel
 * clears that mark. Callers read IsSelected on the presenter to know whether to take the
 * percentage.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MyData.Components.CapitalWork.DisposalPercentage
{
    /// <summary>
    /// The disposal percentage calculator: the asset's original replacement value, network
    /// measure and residual, the option to dispose by (with the network measure or replacement
    /// value disposed where the option needs one), and the percentage it gives. OK takes the
    /// percentage when the values are valid.
    /// </summary>
    public class DisposalPercentageCalculatorUserControl : XtraUserControl
    {
        private readonly DisposalPercentagePresenter _presenter;
        private readonly RadioGroup optionGroup;

        public DisposalPercentageCalculatorUserControl(DisposalPercentagePresenter presenter)
        {
            _presenter = presenter;
            var model = presenter.ViewModel;
            var source = new BindingSource { DataSource = model };
            var panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Name = "valuesPanel" };
            // The original values, residual, capital addition and result are read-only; only the
            // two disposed amounts can be typed in.
            add(panel, "Original RV", edit(source, "OriginalRV", true));
            add(panel, "Original network measure", edit(source, "OriginalNetworkMeasure", true));
            add(panel, "Residual value", edit(source, "ResidualValue", true));
            add(panel, "Capital addition", edit(source, "CapitalAddition", true));
            add(panel, "Disposed network measure", edit(source, "DisposedNetWorkMeasure", false));
            add(panel, "Disposed RV", edit(source, "DisposedRV", false));
            optionGroup = new RadioGroup { Name = "optionGroup", Dock = DockStyle.Fill, Height = 110 };
            // Each item's value is the enum member itself, so calculate can cast the group's
            // EditValue straight back.
            foreach (var option in new[] { DisposalOption.NetworkMeasure, DisposalOption.RV, DisposalOption.Residual, DisposalOption.CapitalAdition, DisposalOption.Full })
                optionGroup.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(option, option.ToString()));
            // A presenter whose option is still the zero default opens on NetworkMeasure.
            // Otherwise the option last calculated with is restored, because the presenter records
            // the option on every calculation.
            optionGroup.EditValue = presenter.SelectedDisposalOption == 0 ? DisposalOption.NetworkMeasure : presenter.SelectedDisposalOption;
            add(panel, "Dispose by", optionGroup);
            add(panel, "Disposal %", edit(source, "DisposalPercentage", true));

            var calculateButton = new SimpleButton { Text = "Calculate", Name = "calculateButton" };
            // The presenter writes the new percentage to the model; ResetBindings makes the
            // editors re-read it so the result shows.
            calculateButton.Click += delegate { calculate(); source.ResetBindings(false); };
            var okButton = new SimpleButton { Text = "OK", Name = "okButton" };
            okButton.Click += delegate { accept(); };
            var cancelButton = new SimpleButton { Text = "Cancel", Name = "cancelButton" };
            // IsSelected set to false tells the caller not to take the percentage.
            cancelButton.Click += delegate { _presenter.IsSelected = false; close(); };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(calculateButton);
            Controls.Add(panel);
            Controls.Add(buttons);
        }

        /// <summary>
        /// Formatting is enabled and updates are pushed on every property change, so a typed value
        /// reaches the model as it changes rather than when the editor loses focus.
        /// </summary>
        private static TextEdit edit(BindingSource source, string property, bool readOnly)
        {
            var result = new TextEdit { Name = property, Dock = DockStyle.Fill };
            result.Properties.ReadOnly = readOnly;
            result.DataBindings.Add("EditValue", source, property, true, DataSourceUpdateMode.OnPropertyChanged);
            return result;
        }

        /// <summary>
        /// No row or column is given, so the two-column panel places controls in order and each
        /// label shares a row with its control.
        /// </summary>
        private static void add(TableLayoutPanel panel, string label, System.Windows.Forms.Control control)
        {
            panel.Controls.Add(new LabelControl { Text = label, AutoSize = true });
            panel.Controls.Add(control);
        }

        private void calculate()
        {
            switch ((DisposalOption)optionGroup.EditValue)
            {
                case DisposalOption.NetworkMeasure: _presenter.CalculateBaseOnNetworkMeasure(); break;
                case DisposalOption.RV: _presenter.CalculateBaseOnRV(); break;
                case DisposalOption.Residual: _presenter.CalculateBaseOnResidual(); break;
                case DisposalOption.CapitalAdition: _presenter.CalculateBaseOnCapitalAddition(); break;
                case DisposalOption.Full: _presenter.CalculateFullRV(); break;
            }
        }

        private void accept()
        {
            // Recalculating first makes the checked and accepted percentage match the selected
            // option and the current disposed amounts, even if Calculate was never pressed.
            calculate();
            if (!_presenter.ViewModel.IsValid)
            {
                XtraMessageBox.Show(this, string.Join(Environment.NewLine, _presenter.ViewModel.ErrorMessages), "Please fix the errors",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _presenter.IsSelected = true;
            close();
        }

        private void close()
        {
            // When the control is not hosted in a form, nothing is closed.
            var form = FindForm();
            if (form != null) form.Close();
        }
    }
}
