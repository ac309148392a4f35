/*
 * Runs a caller-chosen list of disposal generators, pairing each one by position with an asset
 * category, to fill one AssetDisposalDataSet. It then shows that dataset in a modal
 * AssetDisposalDialog. The dataset is created in the constructor and is the state shared by
 * GenerateReport and DisplayReport. No XML is produced, and the init, transform and cleanup hooks
 * do nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Reporting;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;

namespace MyData.Core.XtraReporting
{
    public class AssetDisposalDialogEngine : ReportEngine
    {
        /// <summary>
        /// The number of entries sets how many times the generation loop runs, and entry i is
        /// called with AssetCategories[i].
        /// </summary>
        private readonly List<AssetDisposalGenerationDelegate> _assetReportGenerationDelegate;
        private readonly AssetDisposalDataSet _reportDataset;
        private readonly IReportMetaData _reportMetaData;
        private readonly IReportFilter _reportFilter;
        private readonly IDatabaseService _databaseService;
        private readonly IEnumerable<IAssetCategoryMetadata> _assetCategoryMetadatas;

        public AssetDisposalDialogEngine(List<IAssetCategoryMetadata> assetCategories, List<AssetDisposalGenerationDelegate> checkedAssetReportGenerationDelegate, IReportMetaData reportMetaData, IReportFilter reportFilter, IDatabaseService databaseService)
        {
            AssetCategories = assetCategories;
            _assetReportGenerationDelegate = checkedAssetReportGenerationDelegate;
            _reportDataset = new AssetDisposalDataSet();
            _reportMetaData = reportMetaData;
            _reportFilter = reportFilter;
            // The same list object is stored here and in AssetCategories, so replacing the
            // property later changes what generation uses but not what the dialog receives.
            _assetCategoryMetadatas = assetCategories;
            _databaseService = databaseService;
        }

        public List<IAssetCategoryMetadata> AssetCategories { get; set; }

        protected override void InitReport(string logoPath)
        {
            
        }

        protected override XmlDocument GenerateReport()
        {
            var assetReportCount = _assetReportGenerationDelegate.Count;
            // Integer division: with 3 generators each step adds 33, so progress ends at 99, not
            // 100. An empty generator list gives a weight of 0 and no generator runs.
            var indexWeight = assetReportCount == 0 ? 0 : 100/assetReportCount;
            var progress = 0;

            for (var i = 0; i < assetReportCount ; i++)
            {
                var assetReportGenerator = _assetReportGenerationDelegate[i];
                // Every generator writes into the shared dataset with the same filter and
                // statement date. AssetCategories needs at least as many entries as there are
                // generators, or the list indexer throws.
                assetReportGenerator.Invoke(AssetCategories[i], _reportDataset, _reportFilter, _reportMetaData.ReportStatementDate);

                progress += indexWeight;
                SetProgress(progress);
            }

            // The results live in _reportDataset rather than in XML, so nothing is returned.
            return null;
        }

        protected override void TransformReport(XmlDocument xmlReport)
        {
            
        }

        protected override void DisplayReport(Form parentForm)
        {
            // The using block disposes the dialog once the modal ShowDialog call returns.
            using (var dialog = new AssetDisposalDialog(_reportDataset, _reportMetaData, _assetCategoryMetadatas, _databaseService))
            {
                dialog.ShowDialog(parentForm);
            }
        }

        protected override void CleanupReport()
        {
            
        }
    }
}
