/*
 * Holds a financial year as an integer and can ask the user for one in a small modal dialog,
 * returning a new instance on OK and null otherwise.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MyData.FleetAndPlantManagement.Reports
{
    /// <summary>
    /// The financial year a yearly report is run for.
    /// </summary>
    public class FinancialYearPresenter
    {
        public FinancialYearPresenter(int financialYear)
        {
            FinancialYear = financialYear;
        }

        public int FinancialYear { get; set; }

        /// <summary>
        /// Asks for the financial year of a report, the given one first; null when cancelled.
        /// </summary>
        internal static FinancialYearPresenter Choose(IWin32Window owner, string title, int financialYear)
        {
            using (var form = new XtraForm { Text = title, ClientSize = new System.Drawing.Size(340, 40), StartPosition = FormStartPosition.CenterParent })
            {
                // SpinEdit holds decimal values, so the starting year is cast here and converted
                // back with Convert.ToInt32 on OK.
                var financialYearSpinEdit = new SpinEdit { EditValue = (decimal)financialYear, Name = "financialYearSpinEdit" };
                var okButton = new SimpleButton { Text = "OK", Name = "okButton", DialogResult = DialogResult.OK };
                var cancelButton = new SimpleButton { Text = "Cancel", Name = "cancelButton", DialogResult = DialogResult.Cancel };
                var panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
                panel.Controls.AddRange(new Control[] { new LabelControl { Text = "Financial year", AutoSize = true }, financialYearSpinEdit, okButton, cancelButton });
                form.Controls.Add(panel);
                // Enter and Escape act as OK and Cancel. The buttons' DialogResult values close
                // the dialog, and closing it from the title bar also counts as not OK.
                form.AcceptButton = okButton;
                form.CancelButton = cancelButton;
                // The year is read before the using block disposes the dialog.
                return form.ShowDialog(owner) == DialogResult.OK ? new FinancialYearPresenter(Convert.ToInt32(financialYearSpinEdit.EditValue)) : null;
            }
        }
    }
}
