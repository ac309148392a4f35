/*
 * Builds the asset movement report in memory. The constructor pairs asset categories with
 * MovementReportGenerationDelegate entries by index. GenerateReport runs each delegate against one
 * shared AssetMovementDataSet, and DisplayReport shows that dataset in a modal dialog. No XML is
 * produced, so the transform step is empty. CleanupReport disposes the dataset.
 */
using System.Collections.Generic;
using Cysalix.Controls;
using Cysalix.Data;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Financials;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Calculator_Helpers.DepreciationExpense;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister.Archive;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Components.AssetImpair.Service;
using Controls = Cysalix.Controls;

using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using MyData.Core.CoreReporting.Generators;
using MyData.Core.CoreReporting.SSAS_implementation;
using MyData.Core.Properties;
using MyData.Data;
using MyData.Resource;
using MyData.Util;
using System.Xml.Xsl;
using MyData.Components.Financials;
using MyData.Components.ValuationPeriod;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister.Archive;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Calculator_Helpers.DepreciationExpense;
using MyData.Components.AssetRegister;
using MyData.Components.AssetImpair.Service;

namespace MyData.Core.XtraReporting
{
    public class XtraAssetMovementReportEngine : XtraReportEngineBase  
    {
        /// <summary>
        /// Run in list order; the delegate at index i gets AssetCategories[i].
        /// </summary>
        private readonly List<MovementReportGenerationDelegate> _checkedReconciledReportGenerators;
        private readonly AssetMovementDataSet _dataset;
        private readonly IReportFilter _reportFilter;
        private readonly IReportMetaData _reportMetaData;

        /// <summary>
        /// Must hold at least as many entries as the delegate list, or GenerateReport throws an
        /// ArgumentOutOfRangeException at the first missing category.
        /// </summary>
        private List<IAssetCategoryMetadata> AssetCategories { get; set; }

        public XtraAssetMovementReportEngine(List<IAssetCategoryMetadata> assetCategories, List<MovementReportGenerationDelegate> checkedAssetReportGenerators,
                                             IReportMetaData reportMetaData, IReportFilter filter)
        {
            AssetCategories = assetCategories;
            _reportMetaData = reportMetaData;
            _reportFilter = filter;
            _checkedReconciledReportGenerators = checkedAssetReportGenerators;
            // Created once per engine; every delegate receives this same instance, so results for
            // all categories collect in one dataset.
            _dataset = new AssetMovementDataSet();
        }

        protected override XmlDocument GenerateReport()
        {
            int total = _checkedReconciledReportGenerators.Count;
            // Integer division. With 3 delegates progressUnit is 33, so progress ends at 99, not
            // 100. With 0 delegates this throws DivideByZeroException before any work runs.
            int progressUnit = 100/total;
            int progress = 0;

            for (int i = 0; i < total; i++)
            {
                var generatorMethod = _checkedReconciledReportGenerators[i];
                generatorMethod(AssetCategories[i], _dataset, _reportFilter, _reportMetaData.ReportStatementDate);
                progress += progressUnit;
                SetProgress(progress);
            }

            // The report data lives in _dataset, not in XML, so there is no document to return.
            return null;
        }

        protected override void TransformReport(XmlDocument xmlReport)
        {
        }

        protected override void DisplayReport(Form parentForm)
        {
            // The using block disposes only the dialog; the dataset stays owned by the engine
            // until CleanupReport.
            using (var frm = new AssetMovementReportDialog(_dataset, _reportMetaData))
            {
                frm.ShowDialog(parentForm);
            }
        }

        protected override void CleanupReport()
        {
            // After this the dataset can no longer back the dialog, so cleanup has to follow
            // DisplayReport.
            _dataset.Dispose();
        }
    }
}
