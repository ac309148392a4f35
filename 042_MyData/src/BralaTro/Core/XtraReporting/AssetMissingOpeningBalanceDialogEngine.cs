/*
 * Calls each missing-opening-balance generator with the asset category at the same position, so
 * that together they fill one AssetMissingOpeningBalanceDataSet. It then shows that dataset in a
 * modal AssetMissingBalanceDialog together with the report metadata. The dataset is built in the
 * constructor and is shared by generation and display. No XML is produced, and the init, transform
 * and cleanup hooks are empty.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Reporting;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;

namespace MyData.Core.XtraReporting
{
    public class AssetMissingOpeningBalanceDialogEngine : ReportEngine
    {
        /// <summary>
        /// Entry i is paired with AssetCategories[i], so the category list must be at least as long
        /// as this one.
        /// </summary>
        private readonly List<AssetMissingOpeningBalanceDelegate> _assetReportGenerationDelegate;
        private readonly AssetMissingOpeningBalanceDataSet _reportDataset;
        private readonly IReportMetaData _reportMetaData;
        
        public List<IAssetCategoryMetadata> AssetCategories { get; set; }

        public AssetMissingOpeningBalanceDialogEngine(List<IAssetCategoryMetadata> assetCategories, List<AssetMissingOpeningBalanceDelegate> checkedAssetReportGenerationDelegate, IReportMetaData reportMetaData)
        {
            AssetCategories = assetCategories;
            _assetReportGenerationDelegate = checkedAssetReportGenerationDelegate;
            _reportDataset = new AssetMissingOpeningBalanceDataSet();
            _reportMetaData = reportMetaData;
        }

        protected override void InitReport(string logoPath)
        {

        }

        protected override XmlDocument GenerateReport()
        {
            var assetReportCount = _assetReportGenerationDelegate.Count;
            // With 4 generators each step adds 25; with 7 each adds 14, ending at 98. No
            // generators skips the division and generates nothing.
            var indexWeight = assetReportCount > 0 ? 100 / assetReportCount : 0;
            var progress = 0;

            for (var i = 0; i < assetReportCount; i++)
            {
                var assetReportGenerator = _assetReportGenerationDelegate[i];
                // Unlike the disposal engine, these generators take no filter: only the category,
                // the shared dataset and the statement date.
                assetReportGenerator.Invoke(AssetCategories[i], _reportDataset, _reportMetaData.ReportStatementDate);

                progress += indexWeight;
                SetProgress(progress);
            }

            // The results are held in _reportDataset, and the empty TransformReport has no use for
            // a document.
            return null;
        }

        protected override void TransformReport(XmlDocument xmlReport)
        {

        }

        protected override void DisplayReport(Form parentForm)
        {
            // The using block disposes the dialog when the modal call returns.
            using (var dialog = new AssetMissingBalanceDialog(_reportDataset, _reportMetaData))
            {
                dialog.ShowDialog(parentForm);
            }
        }

        protected override void CleanupReport()
        {

        }
    }
}
