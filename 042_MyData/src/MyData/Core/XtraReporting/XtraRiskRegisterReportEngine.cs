/*
 * Builds a risk register report by running one generation delegate per asset category, each
 * filling a shared RiskRegisterReportDataSet, then shows that data set in a modal
 * AssetRiskReportDialog. The generation step returns no XML, so results travel only through the
 * data set field. DisplayReport must therefore run after GenerateReport and before CleanupReport
 * disposes the data set.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;

namespace MyData.Core.XtraReporting
{
    public class XtraRiskRegisterReportEngine : XtraReportEngineBase
    {
        private readonly IReportFilter _reportFilter;
        private readonly RiskRegisterReportDataSet _dataSet;
        private readonly List<RiskReportGenerationDelegate> _reportGenerationDelegates;
        private readonly IReportMetaData _reportMetaData; 

        public List<IAssetCategoryMetadata> AssetCategories { get; set; }


        public XtraRiskRegisterReportEngine(List<IAssetCategoryMetadata> assetCategories, List<RiskReportGenerationDelegate> reportGenerationDelegates, IReportMetaData reportMeataData, IReportFilter reportFilter)
        {
            AssetCategories = assetCategories;
            _reportGenerationDelegates = reportGenerationDelegates;
            _dataSet = new RiskRegisterReportDataSet();
            _reportMetaData = reportMeataData;
            _reportFilter = reportFilter;
        }

        protected override XmlDocument GenerateReport()
        {
            var totalDelegates = _reportGenerationDelegates.Count;
            // Integer division: with three delegates each step adds 33, so progress ends at 99
            // rather than 100. An empty delegate list throws here.
            var oneDelegateProgress = 100 / totalDelegates;
            var totalProgress = 0;

            var delegateCount = 0;
            foreach (var assetCategory in AssetCategories)
            {
                // The delegate at the same position as the category fills _dataSet. A category
                // list longer than the delegate list makes this index throw.
                _reportGenerationDelegates[delegateCount].Invoke(assetCategory, _dataSet, _reportFilter, _reportMetaData.ReportStatementDate);
                delegateCount++;

                totalProgress = totalProgress + oneDelegateProgress;
                SetProgress(totalProgress);
            }

            return null;
        }

        protected override void TransformReport(XmlDocument xmlReport)
        {
        }

        protected override void DisplayReport(Form parentForm)
        {
            using (var newReport = new AssetRiskReportDialog(_dataSet, _reportMetaData))
            {
                newReport.ShowDialog(parentForm);
            }
        }

        protected override void CleanupReport()
        {
            _dataSet.Dispose();
        }
    }
}
