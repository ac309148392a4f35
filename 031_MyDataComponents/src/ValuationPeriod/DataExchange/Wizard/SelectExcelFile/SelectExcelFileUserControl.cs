/*
 * Holds the path of the workbook to import, typed into a text box or chosen in a file dialog that
 * opens on the current path.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MyData.Components.ValuationPeriod.DataExchange.Wizard.SelectExcelFile
{
    /// <summary>
    /// The closing balance wizard's source page: the Excel workbook, typed or picked, whose
    /// worksheets hold the balances of each component.
    /// </summary>
    public class SelectExcelFileUserControl : XtraUserControl
    {
        private readonly TextEdit filePathTB;

        public SelectExcelFileUserControl()
        {
            filePathTB = new TextEdit { Dock = DockStyle.Top, Name = "filePathTB" };
            var browseButton = new SimpleButton { Text = "Browse...", Dock = DockStyle.Top, Name = "browseButton" };
            browseButton.Click += delegate { browse(); };
            Controls.Add(browseButton);
            Controls.Add(filePathTB);
            // Top-docked controls stack in reverse order of adding, so the label sits above the
            // path box, and the button below it.
            Controls.Add(new LabelControl { Text = "Excel file:", Dock = DockStyle.Top });
        }

        public string ExcelFilePath
        {
            get { return filePathTB.Text; }
            set { filePathTB.Text = value; }
        }

        private void browse()
        {
            using (var dialog = new OpenFileDialog { Filter = "Excel files (*.xls;*.xlsx)|*.xls;*.xlsx", FileName = ExcelFilePath })
            {
                // Cancelling the dialog keeps the path already typed.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    ExcelFilePath = dialog.FileName;
            }
        }
    }
}
