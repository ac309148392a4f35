/*
 * User control where the user chooses a CCTV asset category and an output file name, then picks a
 * folder. Picking the folder runs the conversion at once through Presenter and shows the outcome
 * in the status label. Presenter must be set before the folder button is clicked, and the category
 * list stays empty until FillCctvAssetCategories is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace MyData.MyWork.DataIntegration.WinCan
{
    public partial class WinCanIntegrationView : DevExpress.XtraEditors.XtraUserControl
    {
        public WinCanIntegrationPresenter Presenter { get; set; }

        /// <summary>
        /// Gives an empty string when nothing is selected, since Convert.ToString of null returns
        /// an empty string.
        /// </summary>
        public string SelectedCctvAssetCategoryName { get { return Convert.ToString(apopCctvAssetCategory.EditValue); } }

        public WinCanIntegrationView()
        {
            InitializeComponent();
        }

        public void FillCctvAssetCategories(IEnumerable<string> categoryNames)
        {
            // Clearing first makes repeated calls replace the items instead of appending to them.
            apopCctvAssetCategory.Properties.Items.Clear();
            foreach (string item in categoryNames)
            {
                apopCctvAssetCategory.Properties.Items.Add(item);
            }
        }

        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog oFolderBrowserDialog = new FolderBrowserDialog();
            oFolderBrowserDialog.Description = "Select folder containing WinCan data";
            oFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
            if (oFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                apopSelectedFolder.Text = oFolderBrowserDialog.SelectedPath;
                // Run executes synchronously inside this click handler, so the control waits until
                // every file is processed and the workbook is written.
                Presenter.Run(SelectedCctvAssetCategoryName, oFolderBrowserDialog.SelectedPath.ToString(), apopOutputFileName.Text);
                
                lblStatus.Text = "";

                if (Presenter.ErrorMessages != null && Presenter.ErrorMessages.Count > 0)
                {
                    foreach (string cMsgLine in Presenter.ErrorMessages)
                    {
                        lblStatus.Text = lblStatus.Text + Environment.NewLine + cMsgLine;
                    }

                    return;
                }
                lblStatus.Text = "WinCan Access Database converted to Excel successfully";
            }
        }
    }
}
