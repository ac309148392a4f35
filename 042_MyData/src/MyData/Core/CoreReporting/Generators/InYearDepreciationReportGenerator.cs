/*
 * Builds the in-year depreciation report engine for a set of asset categories. The class holds no
 * dataset-filling logic of its own. Each category gets a delegate to
 * FinancialReportHelper.GenerateInYearDepreciationReportDataSet, and the factories and impairment
 * service supplied to the constructor are passed on to XtraInYearDepreciationReportEngine. Before
 * returning, it marks the engine when any category lacks an opening balance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using log4net;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.AssetImpair.Service;
using MyData.Components.Financials;
using MyData.Components.Reporting;
using MyData.Components.ValuationPeriod;
using MyData.Components.Services;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.XtraReporting;

namespace MyData.Core.CoreReporting.Generators
{
    public class InYearDepreciationReportGenerator : IAssetReportGenerator
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(InYearDepreciationReportGenerator));

        /// <summary>
        /// Replaced on every CreateReportEngine call. Only its count feeds the engine's
        /// missingOpeningBalance flag.
        /// </summary>
        List<IAssetCategoryMetadata> lstAssetCategoriesMissingOpiningBalance;
        private readonly ArchiveHelperFactory _archiveHelperFactory;
        private readonly FinancialReconciliationFactory _financialReconciliationFactory;
        private readonly ValuationBalanceFactory _valuationBalanceFactory;
        private readonly ISplitMergeAssociationManager _splitMergeAssociationManager;
        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;
        readonly IImpairmentService _impairmentService;

        #region State Instance Properties

        /// <summary>
        /// CreateReportEngine enumerates this more than once, so a lazily evaluated sequence would
        /// be recomputed on each pass.
        /// </summary>
        public IEnumerable<IAssetCategoryMetadata> AssetCategories { get; set; }

        #endregion

        public InYearDepreciationReportGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, ArchiveHelperFactory archiveHelperFactory, FinancialReconciliationFactory financialReconciliationFactory,
                                                ValuationBalanceFactory valuationBalanceFactory, IDatabaseService databaseService, IMessageService messageService, ISplitMergeAssociationManager splitMergeAssociationManager, IImpairmentService impairmentService)
        {
            AssetCategories = assetCategories;
            lstAssetCategoriesMissingOpiningBalance = new List<IAssetCategoryMetadata>();
            _archiveHelperFactory = archiveHelperFactory;
            _financialReconciliationFactory = financialReconciliationFactory;
            _valuationBalanceFactory = valuationBalanceFactory;
            _databaseService = databaseService;
            _messageService = messageService;
            _splitMergeAssociationManager = splitMergeAssociationManager;
            _impairmentService = impairmentService;
        }

        #region Report Generation

        /// <summary>
        /// Always returns a new, empty list.
        /// </summary>
        public List<IAssetCategoryMetadata> ValidReportEngine(IWin32Window parentForm)
        {
            return new List<IAssetCategoryMetadata>();
        }

        public ReportEngine CreateReportEngine(IReportMetaData reportMetaData, IReportFilter reportFilter, Form parentForm)
        {
            // Unlike the external valuation generator, this check runs without opening a valuation
            // period token first.
            lstAssetCategoriesMissingOpiningBalance = FinancialReportHelper.GetAssetCategoriesWithoutOpenBalance(AssetCategories, _databaseService,
                                                                                                                  _messageService, reportMetaData.ReportStatementDate);
            // Creates one delegate per category, all pointing at the same static helper. The
            // lambda ignores its argument, so the count matches AssetCategories.
            var reportDelegates = AssetCategories.Select(
                generator => new InYearDepreciationReportGenerationDelegate(FinancialReportHelper.GenerateInYearDepreciationReportDataSet))
                                                          .ToList();

            // The engine receives the archive, reconciliation and balance factories plus the
            // impairment service. The split/merge manager and message service held by this class
            // are not passed to it.
            var reportEngine = new XtraInYearDepreciationReportEngine(AssetCategories.ToList(), reportDelegates, reportMetaData, reportFilter, _databaseService,
                                                                      _archiveHelperFactory, _financialReconciliationFactory, _valuationBalanceFactory, _impairmentService);
            // True when at least one category was found without an opening balance.
            reportEngine.missingOpeningBalance = lstAssetCategoriesMissingOpiningBalance.Count > 0 && lstAssetCategoriesMissingOpiningBalance != null;
            return reportEngine;
        }

        #endregion
    }
}
