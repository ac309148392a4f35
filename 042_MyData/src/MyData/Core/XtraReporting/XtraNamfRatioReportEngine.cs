/*
 * Builds the NAMF ratio report in memory, mirroring the asset movement engine. The constructor
 * pairs asset categories with NamfRatioReportGenerationDelegate entries by index. GenerateReport
 * runs each delegate against one shared NamfRatioDataSet, and DisplayReport shows the dataset in a
 * modal dialog. XML is never produced, so the transform step does nothing. CleanupReport disposes
 * the dataset. The class is internal.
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
    internal class XtraNamfRatioReportEngine : XtraReportEngineBase 
    {
        /// <summary>
        /// Public and settable, so it can be replaced after construction. The new list must still
        /// line up by index with the delegate list and be at least as long.
        /// </summary>
        public List<IAssetCategoryMetadata> AssetCategories { get; set; }

        /// <summary>
        /// Run in list order; the delegate at index i gets AssetCategories[i].
        /// </summary>
        private readonly List<NamfRatioReportGenerationDelegate> _checkedAssetReportGenerationDelegate;
        private readonly NamfRatioDataSet _dataset;
        private readonly IReportFilter _reportFilter;
        private readonly IReportMetaData _reportMetaData;

        
        public XtraNamfRatioReportEngine(List<IAssetCategoryMetadata> assetCategories, List<NamfRatioReportGenerationDelegate> checkedAssetReportGenerationDelegate, IReportMetaData reportMetaData, IReportFilter filter)
        {
            AssetCategories = assetCategories;
            _reportMetaData = reportMetaData;
            _reportFilter = filter;
            _checkedAssetReportGenerationDelegate = checkedAssetReportGenerationDelegate;
            // One instance for the engine's lifetime, passed to every delegate, so results for all
            // categories collect together.
            _dataset = new NamfRatioDataSet();
        }

        protected override XmlDocument GenerateReport()
        {
            int total = _checkedAssetReportGenerationDelegate.Count;
            // Integer division. With 6 delegates progressUnit is 16, so progress ends at 96. An
            // empty delegate list throws DivideByZeroException here.
            int progressUnit = 100 / total;
            int progress = 0;

            for (int i = 0; i < total; i++)
            {
                var generatorMethod = _checkedAssetReportGenerationDelegate[i];
                // Every call gets the same filter and the statement date from the report metadata.
                generatorMethod(AssetCategories[i], _dataset, _reportFilter, _reportMetaData.ReportStatementDate);
                progress += progressUnit;
                SetProgress(progress);
            }

            // Returns null because the output is the dataset, not an XML document.
            return null;
        }

        protected override void TransformReport(XmlDocument xmlReport)
        {
        }

        protected override void DisplayReport(Form parentForm)
        {
            // The using block disposes only the dialog, not the dataset it shows.
            using (var frm = new NamfRatioReportDialog(_dataset, _reportMetaData))
            {
                frm.ShowDialog(parentForm);
            }
        }

        protected override void CleanupReport()
        {
            // Disposes the shared dataset, so it has to run after DisplayReport has finished with
            // it.
            _dataset.Dispose();
        }
    }
}
