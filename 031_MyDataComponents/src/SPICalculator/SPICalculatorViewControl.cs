/*
 * Shows the calculator's values as labelled text edits bound to the presenter's ViewModal, so each
 * edit writes into the model as it changes and the error provider reads the same binding. Use
 * target calls the model. OK checks the model's IsValid and then either lists its ErrorMessages or
 * sets the presenter's IsOk and closes the hosting form. Cancel clears IsOk and closes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace MyData.Components.SPICalculator
{
    /// <summary>
    /// The SPI calculator: the replacement value and, to be changed, the new written down value
    /// (or the accumulated depreciation), with the condition (SPI) they give under the valuation
    /// pattern. "Use target" takes the written down value the treatment aims at. OK accepts the
    /// values when they are valid and closes the window.
    /// </summary>
    public class SPICalculatorViewControl : XtraUserControl
    {
        private readonly SPICalculatorPresenter _presenter;
        private readonly DXErrorProvider errorProvider;

        public SPICalculatorViewControl(SPICalculatorPresenter presenter)
        {
            _presenter = presenter;
            var model = presenter.ViewModal;
            // One BindingSource is shared by every edit and by the error provider, so they all
            // point at the same model object.
            var source = new BindingSource { DataSource = model };
            var panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Name = "valuesPanel" };
            errorProvider = new DXErrorProvider { DataSource = source };
            // The panel has two columns, so each add call fills one row with the label on the left
            // and the edit on the right. The replacement value and the SPI are shown read-only.
            add(panel, "Replacement value", edit(source, "RV", true));
            add(panel, "New WDV", edit(source, "NewWDV", false));
            add(panel, "Accumulated depreciation", edit(source, "AccDep", false));
            add(panel, "New SPI", edit(source, "NewSPI", true));
            var targetButton = new SimpleButton { Text = "Use target", Name = "targetButton" };
            targetButton.Click += delegate { model.UseTargetWDV(); };
            var okButton = new SimpleButton { Text = "OK", Name = "okButton" };
            okButton.Click += delegate { accept(); };
            var cancelButton = new SimpleButton { Text = "Cancel", Name = "cancelButton" };
            cancelButton.Click += delegate { _presenter.IsOk = false; close(); };
            // Right-to-left flow puts the first control added at the right, so the buttons read
            // Use target, OK, Cancel from left to right.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(targetButton);
            // WinForms docks controls in reverse order of adding. The fill panel goes in before
            // the bottom button strip, so the strip takes its height first and the panel fills
            // what is left.
            Controls.Add(panel);
            Controls.Add(buttons);
        }

        private static TextEdit edit(BindingSource source, string property, bool readOnly)
        {
            var result = new TextEdit { Name = property, Dock = DockStyle.Fill };
            result.Properties.ReadOnly = readOnly;
            // Formatting is on and updates go on every property change, so the model is written on
            // each change of the edit value rather than on validation.
            result.DataBindings.Add("EditValue", source, property, true, DataSourceUpdateMode.OnPropertyChanged);
            return result;
        }

        private static void add(TableLayoutPanel panel, string label, System.Windows.Forms.Control control)
        {
            panel.Controls.Add(new LabelControl { Text = label, AutoSize = true });
            panel.Controls.Add(control);
        }

        private void accept()
        {
            if (!_presenter.ViewModal.IsValid)
            {
                XtraMessageBox.Show(this, string.Join(Environment.NewLine, _presenter.ViewModal.ErrorMessages), "Please fix the errors",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _presenter.IsOk = true;
            close();
        }

        private void close()
        {
            // FindForm is null when the control is not on a form, and then nothing is closed.
            var form = FindForm();
            if (form != null) form.Close();
        }
    }
}
