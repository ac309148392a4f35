/*
 * Builds the in-memory closing difference report engine for a set of asset categories and checks
 * whether the data may be too large for it. ValidReportEngine adds up the row counts of each
 * category's table and its archived counterpart and shows a warning when the total exceeds
 * Max_Records. CreateReportEngine first collects the categories that have assets missing an
 * opening balance. It then passes the categories, one generation delegate per category, and the
 * injected factories and services to XtraClosingDifferenceEngine, flagging whether any opening
 * balance was missing. FillDataSet forwards directly to ClosingDifferenceReportHelper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

using Cysalix.Data.Database;


using log4net;

using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Component;
using MyData.Components.Financials;
using MyData.Components.Reporting;
using MyData.Components.Reporting.SSAS.AFR;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;
using MyData.Core.CoreReporting.OLD_Implementation.ClosingDifferenceReport.XtraReporting;
using MyData.Data;

namespace MyData.Core.CoreReporting.OLD_Implementation.ClosingDifferenceReport.Generators
{
    public class ClosingDifferenceReportGenerator : IAssetReportGenerator
    {
        #region Member_Variables
        // Logger Logic
        private static readonly ILog logger = LogManager.GetLogger(typeof(ClosingDifferenceReportGenerator));

        /// <summary>
        /// Filled by GetAssetCategorieswithoutOpenBalance and read by CreateReportEngine to set the
        /// engine's MissingOpeningBalance flag.
        /// </summary>
        private readonly List<IAssetCategoryMetadata> assetCategoriesMissingOpiningBalance;

        private readonly ArchiveHelperFactory archiveHelperFactory;
        private readonly ClosingDifferenceCalculatorFactory closingDifferenceCalculatorFactory;
        private readonly ValuationBalanceFactory valuationBalanceFactory;
        private readonly ISplitMergeAssociationManager _splitMergeAssociationManager;
        private IFinancialYearHelper financialYearHelper;
        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;

        /// <summary>
        /// Threshold for the combined live and archived row count: 4000 live plus 2500 archived
        /// gives 6500 and shows the warning, while exactly 6000 does not.
        /// </summary>
        private const int Max_Records = 6000;
        #endregion

        #region Constructor & Destructor
        public ClosingDifferenceReportGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, ArchiveHelperFactory archiveHelperFactory, ClosingDifferenceCalculatorFactory calculatorFactory, ValuationBalanceFactory valuationBalanceFactory, ISplitMergeAssociationManager splitMergeAssociationManager, IDatabaseService databaseService, IMessageService messageService)
        {
            this.archiveHelperFactory = archiveHelperFactory;
            closingDifferenceCalculatorFactory = calculatorFactory;
            this.valuationBalanceFactory = valuationBalanceFactory;
            _splitMergeAssociationManager = splitMergeAssociationManager;
            _databaseService = databaseService;
            _messageService = messageService;
            AssetCategories = assetCategories;
            assetCategoriesMissingOpiningBalance = new List<IAssetCategoryMetadata>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Falls back to the shared FinancialYearHelper instance the first time it is read without
        /// a value having been set; an explicitly assigned helper replaces it.
        /// </summary>
        public IFinancialYearHelper FinancialYearHelper { get { return financialYearHelper ?? (financialYearHelper = MyData.Components.ValuationPeriod.FinancialYearHelper.Instance); } set { financialYearHelper = value; } }

        #endregion

        #region Public_Methods
        public List<IAssetCategoryMetadata> ValidReportEngine(IWin32Window parentOwner)
        {
            int recordCount = 0;
            // One connection serves every category; it is opened on the first pass, and if there
            // are no categories it is never opened at all.
            using (DbConnection conn = _databaseService.CreateConnection())
            foreach (var data in AssetCategories)
            {
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                int row = CommandProvider.RowCount((((IMetadata)data).DataMetadata).TableName, null, conn);
                // Counts the archived rows from the table named after the category table with an
                // "_archived" suffix, so each category contributes both its live and archived
                // rows.
                int archiveRow = CommandProvider.RowCount(string.Format("{0}_archived", ((IMetadata)data).DataMetadata.TableName), null, conn);
                recordCount += (row + archiveRow);
            }

            // The comparison is strict, so a total exactly equal to Max_Records passes without a
            // warning.
            if (recordCount > Max_Records)
            {
                _messageService.ShowMessage(parentOwner, "Warning: Upgrade required!",
                                             string.Format("Report generation in Memory may hit upper memory limits and System may become un-responsive.{0}{0} Recommendation: Enable the SSAS (SQL Server Analysis Service) Report generation to overcome this limitation.", Environment.NewLine),
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Warning,
                                             MessageBoxDefaultButton.Button1);
            }

            // A new empty list is returned whatever the count, so callers get no categories from
            // this method; the warning is its only effect.
            return new List<IAssetCategoryMetadata>();
        }

        public ReportEngine CreateReportEngine(IReportMetaData reportMetaData, IReportFilter reportFilter, Form parentForm)
        {
            // Must run before the engine is built, because the engine's MissingOpeningBalance flag
            // is read from the list this call fills.
            GetAssetCategorieswithoutOpenBalance(reportMetaData.ReportStatementDate);

            // Produces one delegate per category, and each delegate points to the same
            // ClosingDifferenceReportHelper method.
            var generators = AssetCategories.Select(generator => (ClosingDifferenceReportGenerationDelegate)ClosingDifferenceReportHelper.GenerateReconciledReportDataSet).ToList();
            // Copying AssetCategories into a new list gives the engine a snapshot of the
            // categories as they are at this call. The flag is true when at least one category had
            // a missing-balance row.
            return new XtraClosingDifferenceEngine(new List<IAssetCategoryMetadata>(AssetCategories), generators, reportMetaData, reportFilter, _databaseService, archiveHelperFactory, closingDifferenceCalculatorFactory, valuationBalanceFactory, _splitMergeAssociationManager, FinancialYearHelper) { MissingOpeningBalance = (assetCategoriesMissingOpiningBalance.Count > 0 && assetCategoriesMissingOpiningBalance != null) };
        }

        /// <summary>
        /// Enumerated several times by the methods above, so a lazily evaluated sequence would be
        /// re-evaluated on each pass.
        /// </summary>
        public IEnumerable<IAssetCategoryMetadata> AssetCategories { get; set; }

        public void FillDataSet(IAssetCategoryMetadata assetCategory, ClosingDifferenceCalculator calculator, ClosingDifferenceDataSet dataSet, Data.FinancialReportsAsset asset, ValuationComponentDescriptor component)
        {
            ClosingDifferenceReportHelper.FillDataSet(assetCategory, calculator, dataSet, asset, component);
        }
        #endregion

        #region Private_Methods

        /// <summary>
        /// Runs the missing-opening-balance report for each category against the statement date and
        /// records every category that yields at least one row.
        /// </summary>
        private void GetAssetCategorieswithoutOpenBalance(DateTime statementDate)
        {
            var openingBalanceGenerator = new AssetMissingOpeningBalanceGenerator(AssetCategories, _databaseService, _messageService);
            // One dataset is shared across the categories and cleared for each, so each category
            // is marked on its own rows only.
            var assetMissingOpeningBalanceTable = new Data.AssetMissingOpeningBalanceDataSet();
            bool hasOpeningBalanceMissing;

            foreach (var assetCategory in AssetCategories)
            {
                // reset to false
                hasOpeningBalanceMissing = false;
                // Clearing before each category keeps rows left from the previous category out of
                // this category's row count.
                assetMissingOpeningBalanceTable.AssetMissingOpeningBalance.Clear();
                openingBalanceGenerator.GenerateAssetMissingBalanceReport(assetCategory, assetMissingOpeningBalanceTable, statementDate);
                if (assetMissingOpeningBalanceTable.AssetMissingOpeningBalance.Rows.Count > 0)
                {
                    hasOpeningBalanceMissing = true;
                }

                if (hasOpeningBalanceMissing)
                {
                    assetCategoriesMissingOpiningBalance.Add(assetCategory);
                }
            }
        }
        #endregion
    }
}
