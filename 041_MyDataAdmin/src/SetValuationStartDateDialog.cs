/*
 * Collects the start of the first valuation period in a fixed-size modal form built in code. The
 * constructor loads option, year and date from the presenter's view model, sets the controls once
 * through UpdateStartDate, and only then hooks the change events, so every later change of option
 * or year recomputes the date. OK writes date, option and year back to the view model and asks the
 * presenter to accept them. The form closes with OK only on acceptance; Cancel closes it through
 * its own DialogResult.
 */
using System;
using System.Windows.Forms;

namespace MyData.Admin
{
    /// <summary>
    /// Asks for the start of the first valuation period: a financial-year convention and a
    /// financial year give the start date through the presenter; Custom lets the date be picked.
    /// OK stores the values in the presenter and closes only when the presenter accepts the date.
    /// </summary>
    public class SetValuationStartDateDialog : Form
    {
        private readonly ISetValuationStartDatePresenter _presenter;
        private readonly ComboBox _optionCombo = new ComboBox { Name = "optionCombo", DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly NumericUpDown _yearEdit = new NumericUpDown { Name = "yearEdit", Minimum = 1754, Maximum = 9999, Width = 200 };
        private readonly DateTimePicker _startDateEdit = new DateTimePicker { Name = "startDateEdit", Format = DateTimePickerFormat.Short, Width = 200 };

        public SetValuationStartDateDialog(ISetValuationStartDatePresenter presenter)
        {
            _presenter = presenter;
            Text = "Set Valuation Start Date";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            foreach (FinancialRangeOption option in presenter.GetFinancialRangeOptions)
            {
                _optionCombo.Items.Add(option);
            }
            _optionCombo.SelectedItem = presenter.ViewModel.FinancialRangeOption;
            // Setting Value outside 1754 to 9999 throws, so the view model's year, or today's year
            // when it has none, must lie in that range.
            _yearEdit.Value = presenter.ViewModel.FinancialYear ?? DateTime.Today.Year;
            _startDateEdit.Value = presenter.ViewModel.StartDate;
            // Runs once with all three values loaded. The handlers below are attached afterwards,
            // so the assignments above never recompute the date from a half-loaded form.
            UpdateStartDate();
            _optionCombo.SelectedIndexChanged += (sender, e) => UpdateStartDate();
            _yearEdit.ValueChanged += (sender, e) => UpdateStartDate();

            var ok = new Button { Name = "okButton", Text = "OK" };
            ok.Click += OnOk;
            var cancel = new Button { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
            var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            layout.Controls.Add(new Label { Text = "Financial year type", AutoSize = true });
            layout.Controls.Add(_optionCombo);
            layout.Controls.Add(new Label { Text = "Financial year", AutoSize = true });
            layout.Controls.Add(_yearEdit);
            layout.Controls.Add(new Label { Text = "Valuation start date", AutoSize = true });
            layout.Controls.Add(_startDateEdit);
            layout.Controls.Add(ok);
            layout.Controls.Add(cancel);
            Controls.Add(layout);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private FinancialRangeOption SelectedOption
        {
            get { return (FinancialRangeOption)_optionCombo.SelectedItem; }
        }

        /// <summary>
        /// Custom lets the user pick the date and locks the year. Any other option locks the picker
        /// and fills it from the presenter: an option with year 2020 shows GetStartDate(option,
        /// 2020). Switching to Custom keeps the last computed date as its starting value.
        /// </summary>
        private void UpdateStartDate()
        {
            bool custom = SelectedOption == FinancialRangeOption.Custom;
            _yearEdit.Enabled = !custom;
            _startDateEdit.Enabled = custom;
            if (!custom)
            {
                _startDateEdit.Value = _presenter.GetStartDate(SelectedOption, (int)_yearEdit.Value);
            }
        }

        private void OnOk(object sender, EventArgs e)
        {
            // Date drops the time of day, so the view model and SetValues both get midnight of the
            // picked day.
            DateTime startDate = _startDateEdit.Value.Date;
            _presenter.ViewModel.StartDate = startDate;
            _presenter.ViewModel.FinancialRangeOption = SelectedOption;
            // Custom stores no year, so a dialog built later from this view model falls back to
            // the current year.
            _presenter.ViewModel.FinancialYear = SelectedOption == FinancialRangeOption.Custom ? (int?)null : (int)_yearEdit.Value;
            // The view model is already updated even when this returns false. The OK button has no
            // DialogResult of its own, so a rejected date leaves the form open for another try.
            if (_presenter.SetValues(startDate, SelectedOption))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, "Start date should be later than 'January 1, 1753' and not later than today.", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
