/*
 * Turns the user's category and report choice into a preview. The chosen report name becomes a
 * "<name>.repx" file in that category's template folder. The presenter checks that file and then
 * opens it with the base control's data set.
 */
using System.Windows.Forms;
using Cysalix.Controls.ProgressControl;
using DevExpress.XtraReports.UI;
using log4net;
using MyData.Components.AssetRegister.Data.Metadata;
namespace MyData.Components.CustomReport
{
    public partial class CustomReportGenerateControl : CustomReportBaseControl
    {
        public CustomReportGenerateControl()
        {
            InitializeComponent();
        }

        internal override void GenerateReport()
        {
            // EditValue is read only when an item is selected; otherwise null falls through to the
            // message branch below.
            var selectedCategory = categoriescomboBoxEdit.SelectedItem != null //the selected item can be the AssetCategoryMetadataCTParam so we cant directly cast it
                ? categoriescomboBoxEdit.EditValue
                : null;
                                   
            var assetCategory = (IAssetCategoryMetadata)selectedCategory;
            var selectedReport = reportslistBoxControl.SelectedItem ?? null;

            // For example, category "Roads" and list item "Summary" are checked as "Summary.repx"
            // in the Roads template folder. An unselected list, an unselected category or a
            // missing file all lead to the message below.
            if (assetCategory != null &&
                selectedReport != null &&
                Presenter.IsValidReportTemplate(assetCategory.Identifier,
                                                string.Format("{0}.{1}", selectedReport, "repx")))
            {
                // The finally block closes the progress display and the parent form even when
                // loading or previewing throws.
                try
                {
                    UILoadProgressHelper.Show(ParentForm, "Loading report...");
                    Presenter.PreviewReport(assetCategory.Identifier,
                                            string.Format("{0}.{1}", selectedReport, "repx"),
                                            BaseReportDataSource);
                }
                finally
                {
                    UILoadProgressHelper.Close(ParentForm);
                    if (ParentForm != null)
                    {
                        ParentForm.Close();
                    }
                }
            }
            else
            {
                Presenter.MessageService.ShowMessage(_parentForm,
                    "No Report Templates found",
                    "There are no report Templates defined for selected asset Category.Please create one before using it.",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1);
            }
         }
    }
}
