/*
 * Produces the closing difference report in two stages around one shared dataset. GenerateReport
 * opens a single disposal manager for all categories. It then calls each generator in turn with
 * its category, the dataset, the filter, the statement date and the shared services, and reports
 * progress after each one. DisplayReport may first show the missing-opening-balance warning and
 * then opens the pivot dialog on the filled dataset; CleanupReport disposes the dataset.
 * Generation must therefore run before display, and cleanup must come last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Cysalix.Controls.ProgressControl;
using Cysalix.Data.Database;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Financials;
using MyData.Components.Reporting.SSAS.AFR;
using MyData.Components.ValuationPeriod;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;
using MyData.Core.CoreReporting.OLD_Implementation.AFR.XtraReporting;
using MyData.Core.XtraReporting;

namespace MyData.Core.CoreReporting.OLD_Implementation.ClosingDifferenceReport.XtraReporting
{
    /// <summary>
    /// Report engine of the closing difference report: each generator (paired with its category by
    /// position) fills one shared ClosingDifferenceDataSet, which the closing difference pivot
    /// shows, after the missing opening balance warning when some category lacks one.
    /// </summary>
    public class XtraClosingDifferenceEngine : XtraReportEngineBase
    {
        /// <summary>
        /// Index-aligned with _generators: generator i receives category i. This list needs at
        /// least as many entries as there are generators, or the loop throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private readonly List<IAssetCategoryMetadata> _assetCategories;
        private readonly List<ClosingDifferenceReportGenerationDelegate> _generators;
        private readonly IReportMetaData _reportMetaData;
        private readonly IReportFilter _reportFilter;
        private readonly IDatabaseService _databaseService;
        private readonly ArchiveHelperFactory _archiveHelperFactory;
        private readonly ClosingDifferenceCalculatorFactory _calculatorFactory;
        private readonly ValuationBalanceFactory _valuationBalanceFactory;
        private readonly ISplitMergeAssociationManager _splitMergeAssociationManager;
        private readonly IFinancialYearHelper _financialYearHelper;
        /// <summary>
        /// One dataset for the life of the engine; every generator writes into this same instance
        /// rather than getting its own.
        /// </summary>
        private readonly ClosingDifferenceDataSet _dataset = new ClosingDifferenceDataSet();

        public XtraClosingDifferenceEngine(List<IAssetCategoryMetadata> assetCategories, List<ClosingDifferenceReportGenerationDelegate> generators,
            IReportMetaData reportMetaData, IReportFilter reportFilter, IDatabaseService databaseService, ArchiveHelperFactory archiveHelperFactory,
            ClosingDifferenceCalculatorFactory calculatorFactory, ValuationBalanceFactory valuationBalanceFactory,
            ISplitMergeAssociationManager splitMergeAssociationManager, IFinancialYearHelper financialYearHelper)
        {
            _assetCategories = assetCategories;
            _generators = generators;
            _reportMetaData = reportMetaData;
            _reportFilter = reportFilter;
            _databaseService = databaseService;
            _archiveHelperFactory = archiveHelperFactory;
            _calculatorFactory = calculatorFactory;
            _valuationBalanceFactory = valuationBalanceFactory;
            _splitMergeAssociationManager = splitMergeAssociationManager;
            _financialYearHelper = financialYearHelper;
        }

        /// <summary>
        /// Whether some category lacks an opening balance, so the warning is shown first.
        /// </summary>
        public bool MissingOpeningBalance { get; set; }

        protected override XmlDocument GenerateReport()
        {
            using (var disposal = new AssetDisposalManager(_databaseService))
            {
                // Disposal data for every category is loaded once and the same manager is passed
                // to each generator. It is disposed when the loop ends, so generators must not
                // keep it beyond their call.
                disposal.LoadData(_assetCategories.Select(category => category.Identifier).ToArray());
                for (int i = 0; i < _generators.Count; i++)
                {
                    _generators[i](_assetCategories[i], _dataset, _reportFilter, _reportMetaData.ReportStatementDate, disposal, _databaseService,
                        _archiveHelperFactory, _calculatorFactory, _valuationBalanceFactory, _financialYearHelper, _splitMergeAssociationManager);
                    // Integer percent of generators finished: with three generators progress goes
                    // 33, 66, 100. With no generators the loop never runs, so there is no division
                    // by zero.
                    SetProgress((i + 1) * 100 / _generators.Count);
                }
            }
            // No XML is produced; the report's data lives in _dataset.
            return null;
        }

        protected override void DisplayReport(Form parentForm)
        {
            if (MissingOpeningBalance)
            {
                using (var warning = new FinancialReconciliationWarningDialog(_assetCategories, _databaseService))
                {
                    // Any result other than Yes abandons the display, and the generated dataset is
                    // left untouched.
                    if (warning.ShowDialog(parentForm) != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }

            // The progress indicator stays up while the dialog prepares the dataset. The dialog's
            // Shown event closes it once the report is on screen.
            UILoadProgressHelper.Show(this, "Preparing report data...");
            using (var dialog = new ClosingDifference_DatasetDialog(_reportMetaData))
            {
                dialog.Shown += (sender, e) => UILoadProgressHelper.Close(this);
                dialog.ShowReport(_dataset, true, parentForm);
            }
        }

        protected override void CleanupReport()
        {
            _dataset.Dispose();
        }
    }
}
