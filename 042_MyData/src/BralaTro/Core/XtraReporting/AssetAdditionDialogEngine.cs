/*
 * Runs a list of generation delegates, one per asset category, to fill one shared
 * AssetAdditionDataSet, raising progress after each, then shows that dataset in a modal
 * AssetAdditionDialog. The XML steps are empty: GenerateReport returns no document, so the dataset
 * carries the data to the display step.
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
    public class AssetAdditionDialogEngine : ReportEngine
    {
        /// <summary>
        /// Paired by index with AssetCategories, so delegate i fills the dataset for category i.
        /// </summary>
        private readonly List<AssetAdditionReportGenerationDelegate> _assetReportGenerationDelegates;
        /// <summary>
        /// Written by the delegates in GenerateReport and read by the dialog in DisplayReport.
        /// </summary>
        private readonly AssetAdditionDataSet _reportDataset;
        private readonly IReportFilter _reportFilter;

        private readonly List<IAssetCategoryMetadata> AssetCategories;
        private readonly IReportMetaData _reportMetaData;
        private readonly Cysalix.Data.Database.IDatabaseService _databaseService;
        public AssetAdditionDialogEngine(List<IAssetCategoryMetadata> assetCategoryMetadatas, List<AssetAdditionReportGenerationDelegate> assetReportGenerationDelegates, IReportMetaData reportMetaData, IReportFilter reportFilter, Cysalix.Data.Database.IDatabaseService databaseService)
        {
            _reportDataset = new AssetAdditionDataSet();
            AssetCategories = assetCategoryMetadatas;
            _assetReportGenerationDelegates = assetReportGenerationDelegates;
            _reportMetaData = reportMetaData;
            _reportDataset = new AssetAdditionDataSet();
            _reportFilter = reportFilter;
            _databaseService = databaseService;
        }


        protected override void InitReport(string logoPath)
        {

        }

        protected override XmlDocument GenerateReport()
        {
            var count = _assetReportGenerationDelegates.Count;
            // Integer share per delegate: with 3 delegates each step adds 33, so progress ends at
            // 99, not 100. The zero check avoids dividing by zero.
            var percent = count == 0 ? 0 : 100/count;
            var percentComplete = 0;

            for (int i = 0; i < count; i++)
            {
                var assetReportGenerationDelegate = _assetReportGenerationDelegates[i];
                // AssetCategories must hold at least as many entries as there are delegates, or
                // the index throws.
                assetReportGenerationDelegate.Invoke(AssetCategories[i], _reportDataset, _reportFilter,_reportMetaData.ReportStatementDate);
                percentComplete += percent;
                SetProgress(percentComplete);
            }

            return null;
        }

        protected override void TransformReport(XmlDocument xmlReport)
        {

        }

        protected override void DisplayReport(Form parentForm)
        {
            // The using block disposes the dialog once the modal ShowDialog call returns.
            using (Form reportViewerForm = new AssetAdditionDialog(_reportDataset, _reportMetaData, AssetCategories,_databaseService))
            {
                reportViewerForm.ShowDialog(parentForm);
            }
        }

        protected override void CleanupReport()
        {

        }
    }
}
