/*
 * Shows a dialog with Min and Max text edits, prefilled from a given Range or left empty, and an
 * OK button. OK parses both values. When both are numbers and Min is not above Max, it stores them
 * in Min and Max and returns DialogResult.OK.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.Scaling.Data;
using MyData.Components.XmlCalculations.Calculators;

namespace MyData.Components.Scaling
{
    /// <summary>
    /// Asks for the range of a scaling rule: the raw values from Min to Max (Min not above Max)
    /// that scale to the index the rule belongs to.
    /// </summary>
    internal class RangeEditor : XtraForm
    {
        private readonly TextEdit minTB;
        private readonly TextEdit maxTB;

        public RangeEditor(ScalingCalculator calculator)
            : this(null, calculator)
        {
        }

        public RangeEditor(Range range, ScalingCalculator calculator)
        {
            // Values are written in the current culture, the same culture double.TryParse reads
            // them back in.
            minTB = new TextEdit { Dock = DockStyle.Top, Name = "minTB", Text = range == null ? string.Empty : range.Min.ToString(CultureInfo.CurrentCulture) };
            maxTB = new TextEdit { Dock = DockStyle.Top, Name = "maxTB", Text = range == null ? string.Empty : range.Max.ToString(CultureInfo.CurrentCulture) };
            var okButton = new SimpleButton { Text = "OK", Name = "okButton", Dock = DockStyle.Bottom };
            okButton.Click += delegate { accept(); };
            // Top-docked controls are laid out in reverse order of adding, so from the top the
            // form reads Min label, Min edit, Max label, Max edit.
            Controls.Add(maxTB);
            Controls.Add(new LabelControl { Text = "Max", Dock = DockStyle.Top });
            Controls.Add(minTB);
            Controls.Add(new LabelControl { Text = "Min", Dock = DockStyle.Top });
            Controls.Add(okButton);
            AcceptButton = okButton;
            ClientSize = new Size(260, 110);
            StartPosition = FormStartPosition.CenterParent;
            Text = string.Format("Range of {0}", calculator.Description);
        }

        public double Min { get; private set; }

        public double Max { get; private set; }

        private void accept()
        {
            double min, max;
            // Equal values pass, so 5 to 5 is a one-value range. 7 to 5 is refused and the dialog
            // stays open.
            if (!double.TryParse(minTB.Text, out min) || !double.TryParse(maxTB.Text, out max) || min > max)
            {
                XtraMessageBox.Show(this, "Enter two numbers, the minimum not above the maximum.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Min = min;
            Max = max;
            DialogResult = DialogResult.OK;
        }
    }
}
