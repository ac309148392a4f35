/*
 * Builds the data set behind the closing-difference report for one asset category. The constructor
 * only stores its collaborators, and GenerateReportData passes them all to
 * ClosingDifferenceReportHelper, which fills a ClosingDifferenceDataSet for the given filter and
 * statement date. Disposal data for the category is loaded into the disposal manager before the
 * helper runs and is cleared from its cache afterwards.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Data;
using MyData.Components.Financials;
using MyData.Components.Reporting.SSAS.AFR;
using MyData.Components.Services.SSASReporting.Interfaces;
using Cysalix.Data.Database;
using MyData.Components.ValuationPeriod;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.AssetRegister.Data;
using MyData.Components.Component;

namespace MyData.Core.CoreReporting.SSAS_implementation.ClosingDifferenceReport
{
    public class ClosingDifference_SSASReportGenerator : IReportGenerator
    {
        /// <summary>
        /// These collaborators are used only by passing them on to the reconciliation helper in
        /// GenerateReportData.
        /// </summary>
        private readonly ArchiveHelperFactory _archiveHelperFactory;
        private readonly Calculator_Helpers.ClosingDifferenceCalculatorFactory _closingDifferenceCalculatorFactory;
        private readonly ValuationBalanceFactory _valuationBalanceFactory;
        private readonly AssetDisposalManager _assetDisposalManager;
        private readonly IDatabaseService _databaseService;
        private readonly IFinancialYearHelper _financialYearHelper;
        private readonly ISplitMergeAssociationManager _splitMergeAssociationManager;

        public ClosingDifference_SSASReportGenerator(ArchiveHelperFactory archiveHelperFactory, Calculator_Helpers.ClosingDifferenceCalculatorFactory closingDifferenceCalculatorFactory, ValuationBalanceFactory valuationBalanceFactory, AssetDisposalManager assetDisposalManager, IDatabaseService databaseService, IFinancialYearHelper financialYearHelper, ISplitMergeAssociationManager splitMergeAssociationManager)
        {
            _archiveHelperFactory = archiveHelperFactory;
            _closingDifferenceCalculatorFactory = closingDifferenceCalculatorFactory;
            _valuationBalanceFactory = valuationBalanceFactory;
            _assetDisposalManager = assetDisposalManager;
            _databaseService = databaseService;
            _financialYearHelper = financialYearHelper;
            _splitMergeAssociationManager = splitMergeAssociationManager;
        }

        public ReportType ReportType
        {
            get { return ReportType.ClosingDiff; }
        }

        public DataSet GenerateReportData(IAssetCategoryMetadata assetCategory, IReportFilter reportFilter, DateTime statementDate)
        {
            // Disposal data for just this category is loaded first so that the helper, which
            // receives the same manager, can read it; ClearCache below drops it again.
            _assetDisposalManager.LoadData(new[] {assetCategory.Identifier}, null);

            var result = new ClosingDifferenceDataSet();
            
            // When ValuationOutputs is null or empty, the helper is skipped and an empty
            // ClosingDifferenceDataSet is returned, although disposal data is still loaded and
            // cleared.
            if (assetCategory.ValuationOutputs != null 
                && assetCategory.ValuationOutputs.Count() > 0)
            {
                Calculator_Helpers.ClosingDifferenceReportHelper.GenerateReconciledReportDataSet(assetCategory, result, reportFilter, statementDate, _assetDisposalManager, _databaseService, _archiveHelperFactory, _closingDifferenceCalculatorFactory, _valuationBalanceFactory, _financialYearHelper, _splitMergeAssociationManager);
            }

            // Clearing the cache means the next call, which may be for another category, starts
            // from freshly loaded data.
            _assetDisposalManager.ClearCache();

            return result;
        }
    }
}
