/*
 * Shows a dialog with one text edit, prefilled from a given RawValue's Value. It closes with
 * DialogResult.OK only once the trimmed text is not empty, and the caller then reads RawValue.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.Scaling.Data;
using MyData.Components.XmlCalculations.Calculators;

namespace MyData.Components.Scaling
{
    /// <summary>
    /// Asks for the raw value of a scaling rule: the value that scales to the index the rule
    /// belongs to.
    /// </summary>
    internal class RawValueEditor : XtraForm
    {
        private readonly TextEdit valueTB;

        public RawValueEditor(ScalingCalculator calculator)
            : this(null, calculator)
        {
        }

        public RawValueEditor(RawValue rawValue, ScalingCalculator calculator)
        {
            valueTB = new TextEdit { Dock = DockStyle.Top, Name = "valueTB", Text = rawValue == null ? string.Empty : rawValue.Value };
            var okButton = new SimpleButton { Text = "OK", Name = "okButton", Dock = DockStyle.Bottom };
            okButton.Click += delegate { accept(); };
            // The edit is added before its label so that, with top docking laid out in reverse,
            // the label sits above the edit.
            Controls.Add(valueTB);
            Controls.Add(new LabelControl { Text = "Raw value", Dock = DockStyle.Top });
            Controls.Add(okButton);
            AcceptButton = okButton;
            ClientSize = new Size(260, 70);
            StartPosition = FormStartPosition.CenterParent;
            Text = string.Format("Raw value of {0}", calculator.Description);
        }

        public string RawValue
        {
            // Read straight from the edit and trimmed, so "  A1 " gives "A1" and an edit holding
            // only spaces gives an empty string.
            get { return valueTB.Text.Trim(); }
        }

        private void accept()
        {
            if (RawValue.Length == 0)
            {
                XtraMessageBox.Show(this, "Enter a value.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Setting DialogResult ends a modal ShowDialog, so no separate call is needed to
            // close.
            DialogResult = DialogResult.OK;
        }
    }
}
