using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Components.CustomReport
{
    /// <summary>
    /// Runs the chosen report template of a category on the chosen assets and writes the result
    /// to a PDF file; the controls stay disabled while it is written.
    /// </summary>
    public class CustomReportExportControl : CustomReportBaseControl
    {
        /// <summary>
        /// True while a report is being written: the dialog must not close then.
        /// </summary>
        public bool FormDisable { get; private set; }

        public CustomReportExportControl()
        {
            generateButton.Text = "Export";
        }

        internal override void GenerateReport()
        {
            var assetCategory = categoriescomboBoxEdit.SelectedItem != null ? (IAssetCategoryMetadata)categoriescomboBoxEdit.EditValue : null;
            var selectedReport = reportslistBoxControl.SelectedItem;
            string filename = selectedReport == null ? null : string.Format("{0}.{1}", selectedReport, "repx");
            if (assetCategory == null || filename == null || !Presenter.IsValidReportTemplate(assetCategory.Identifier, filename))
            {
                Presenter.MessageService.ShowMessage(_parentForm, "No Report Templates found",
                    "There are no report Templates defined for selected asset Category.Please create one before using it.",
                    MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                return;
            }

            using (var saveDialog = new SaveFileDialog { Filter = "PDF files (*.pdf)|*.pdf", FileName = selectedReport + ".pdf" })
            {
                if (saveDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                FormDisable = true;
                ToggleBaseControls(false);
                try
                {
                    XtraReport report = XtraReport.FromFile(Presenter.GetPath(assetCategory.Identifier, filename), true);
                    report.DataSource = BaseReportDataSource;
                    report.ExportToPdf(saveDialog.FileName);
                }
                finally
                {
                    ToggleBaseControls(true);
                    FormDisable = false;
                }
            }
        }
    }
}
