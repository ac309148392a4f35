/*
 * Builds an in-year capital works report by running one generation delegate per asset category
 * against a shared data set, then showing that data set in a modal dialog. GenerateReport fills
 * the data set and reports progress, TransformReport does nothing, DisplayReport reads the data
 * set, and CleanupReport disposes it, so display has to come before cleanup.
 */
using MyData.Components.AssetRegister.Data.Metadata;
using System.Collections.Generic;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Generators;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace MyData.Core.XtraReporting
{
    public class XtraInYearCapitalWorksReportEngine : XtraReportEngineBase
    {
        protected List<IAssetCategoryMetadata> AssetCategories { get; set; }
        private readonly IReportFilter _reportFilter;
        /// <summary>
        /// Matched to AssetCategories by position, so it needs at least as many entries as there
        /// are categories.
        /// </summary>
        private readonly List<CapitalWorksGenerationDelegate> _checkedAssetReportGenerationDelegates;
        /// <summary>
        /// Created once per engine; the delegates fill it, the dialog reads it, and CleanupReport
        /// disposes it.
        /// </summary>
        private readonly CapitalWorksReportDataSet _dataSet;
        private readonly IReportMetaData _reportMetaData;

        public XtraInYearCapitalWorksReportEngine(List<IAssetCategoryMetadata> list,
            List<CapitalWorksGenerationDelegate> checkedAssetReportGenerationDelegates,
            IReportMetaData reportMetaData,
            IReportFilter reportFilter)
        {
            AssetCategories = list;
            _checkedAssetReportGenerationDelegates = checkedAssetReportGenerationDelegates;
            _reportMetaData = reportMetaData;
            _reportFilter = reportFilter;
            _dataSet = new CapitalWorksReportDataSet();
        }

        protected override XmlDocument GenerateReport()
        {
            int delegateCount = _checkedAssetReportGenerationDelegates.Count;
            // Integer division, so the steps need not reach 100: with 3 delegates each step is 33
            // and progress ends at 99. With no delegates the division is skipped and nothing is
            // generated.
            int progressSteps = delegateCount > 0 ? 100/delegateCount : 0;
            int percentDone = 0;
            int assetCategoryPos = 0;
            foreach (IAssetCategoryMetadata category in AssetCategories)
            {
                // Category i is passed to delegate i; each delegate writes its rows into the same
                // data set under the same filter.
                _checkedAssetReportGenerationDelegates[assetCategoryPos].Invoke(category, _dataSet, _reportFilter);
                ++assetCategoryPos;
                percentDone += progressSteps;
                SetProgress(percentDone);
            }
            // No XML is produced; the report's result lives only in _dataSet.
            return null;
        }

        protected override void TransformReport(XmlDocument xmlReport)
        {
            // nothing to do
        }

        protected override void DisplayReport(Form parentForm)
        {
            // The using block disposes only the dialog once it closes, leaving the data set for
            // CleanupReport.
            using (var dialog = new InYearCapitalWorksReportDialog(_dataSet, _reportMetaData))
            {
                dialog.ShowDialog(parentForm);
            }
        }

        protected override void CleanupReport()
        {
            _dataSet.Dispose();
        }
    }
}
