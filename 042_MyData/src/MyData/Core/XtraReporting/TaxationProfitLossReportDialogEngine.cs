/*
 * Fills one taxation dataset by running a list of generator delegates, then shows that dataset in
 * a modal dialog. Each generator is paired by position with an asset category and is given the
 * report's statement date. The dataset is created once in the constructor and shared:
 * GenerateReport writes into it, and DisplayReport passes it to the dialog. The other engine hooks
 * do nothing, and generation returns no XML document.
 */
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using MyData.Core.CoreReporting.Data;
using MyData.Data;
using MyData.Components.Reporting;
using MyData.Components.AssetRegister.Data;
using MyData.Resource;
using MyData.Util;
using MyData.Core.CoreReporting.Generators;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting;

namespace MyData.Core.XtraReporting
{
    public class TaxationProfitLossReportDialogEngine : ReportEngine
    {
        public List<IAssetCategoryMetadata> AssetCategories { get; set; }
        /// <summary>
        /// Paired by index with AssetCategories, so each delegate receives the category at its own
        /// position.
        /// </summary>
        private readonly List<TaxationReportGenerationDelegate> _assetReportGenerationDelegate;
        private readonly TaxationDataSet _dataset;
        private readonly IReportMetaData _reportMetaData;
        public TaxationProfitLossReportDialogEngine(List<IAssetCategoryMetadata> assetCategories, List<TaxationReportGenerationDelegate> checkedAssetReportGenerationDelegate, IReportMetaData reportDataMeta)
        {
            AssetCategories = assetCategories;
            _assetReportGenerationDelegate = checkedAssetReportGenerationDelegate;
            _dataset = new TaxationDataSet();
            _reportMetaData = reportDataMeta;
        }
        protected override void InitReport(string logoPath)
        {
        }
        protected override XmlDocument GenerateReport()
        {
            int nAssets = _assetReportGenerationDelegate.Count;
            // Integer division, so with 3 generators each step is 33 and progress ends at 99, not
            // 100. An empty generator list skips the division and generates nothing.
            int stepProgress = nAssets > 0 ? 100/ nAssets : 0;
            // show progress.
            int nCurrProgress = 0;
            // generate assets
            for (int i = 0; i < nAssets; i++)
            {
                var generationDelegate = _assetReportGenerationDelegate[i];
                // AssetCategories must hold at least as many entries as there are generators, or
                // this indexing throws; extra categories are ignored.
                generationDelegate(AssetCategories[i], _dataset, _reportMetaData.ReportStatementDate);
                nCurrProgress += stepProgress;
                SetProgress(nCurrProgress);
            }

            // No XML is produced here; the generated content is held in the shared dataset.
            return null;
        }

        protected override void TransformReport(XmlDocument xmlReport)
        {
        }

        protected override void DisplayReport(Form parentForm)
        {
            // The using block disposes the dialog once the modal ShowDialog call returns.
            using (var displayForm = new TaxationProfitLossReportDialog(_dataset, _reportMetaData))
            {
                displayForm.ShowDialog(parentForm);
            }
        }

        protected override void CleanupReport()
        {
        }
    }
}
