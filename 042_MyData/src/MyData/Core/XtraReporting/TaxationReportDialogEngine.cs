/*
 * Runs each delegate in _generators against the asset category at the same index. All of them
 * write into one shared TaxationDataSet, which is then shown in a modal TaxationReportDialog.
 * GenerateReport must run before DisplayReport, and CleanupReport must run last, because it
 * disposes the data set that both of the others use. No XML is produced, and InitReport and
 * TransformReport do nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Reporting;
using MyData.Components.Services;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;

namespace MyData.Core.XtraReporting
{
    /// <summary>
    /// Fills one TaxationDataSet with one generator call per asset category (the generators and
    /// the categories are paired by position) and shows it in the depreciation report dialog, in
    /// the report culture's terms.
    /// </summary>
    public class TaxationReportDialogEngine : ReportEngine
    {
        private readonly List<IAssetCategoryMetadata> _assetCategories;
        private readonly List<TaxationReportGenerationDelegate> _generators;
        private readonly IReportMetaData _reportMetaData;
        private readonly IVariableManagerService _variableManagerService;
        private readonly TaxationDataSet _dataset = new TaxationDataSet();

        public TaxationReportDialogEngine(List<IAssetCategoryMetadata> assetCategories, List<TaxationReportGenerationDelegate> generators,
            IReportMetaData reportMetaData, IVariableManagerService variableManagerService)
        {
            _assetCategories = assetCategories;
            _generators = generators;
            _reportMetaData = reportMetaData;
            _variableManagerService = variableManagerService;
        }

        protected override void InitReport(string logoPath)
        {
        }

        protected override XmlDocument GenerateReport()
        {
            for (int i = 0; i < _generators.Count; i++)
            {
                // _assetCategories needs at least as many entries as _generators, or the indexing
                // throws ArgumentOutOfRangeException; any extra categories are ignored.
                _generators[i](_assetCategories[i], _dataset, _reportMetaData.ReportStatementDate);
                // Multiplying before the integer division keeps the final step exact: with 3
                // generators this reports 33, 66, then 100. An empty list never enters the loop,
                // so there is no division by zero.
                SetProgress((i + 1) * 100 / _generators.Count);
            }
            return null;
        }

        protected override void TransformReport(XmlDocument xmlReport)
        {
        }

        protected override void DisplayReport(Form parentForm)
        {
            // The using block disposes the dialog once ShowDialog returns, while the data set
            // stays alive for CleanupReport.
            using (var dialog = new TaxationReportDialog(_dataset, _reportMetaData, _variableManagerService))
            {
                dialog.ShowDialog(parentForm);
            }
        }

        protected override void CleanupReport()
        {
            _dataset.Dispose();
        }
    }
}
