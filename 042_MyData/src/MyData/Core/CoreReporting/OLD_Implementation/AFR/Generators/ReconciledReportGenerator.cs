/*
 * Builds the report engine for the financial reconciliation report. CreateReportEngine finds the
 * valuation period for the date that GetFinancialYearStartDate returns for the statement date and
 * opens a valuation period token for all categories. Inside that token it collects the categories
 * that lack an opening balance and constructs an XtraReconciledReportEngine. The engine gets one
 * FinancialReportHelper.GenerateReconciledReportDataSet delegate per category, the injected
 * factories and services, and a flag that is set when any category lacks an opening balance.
 * ValidReportEngine counts the current and archived rows of each category over one database
 * connection and returns an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using log4net;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using Cysalix.Data.Database;
using MyData.Components.Component;
using MyData.Components.Financials;
using MyData.Components.Reporting;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.OLD_Implementation.AFR.XtraReporting;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;
using MyData.Core.CoreReporting.Generators;
using MyData.Components.Services;
using MyData.Data;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.AssetImpair.Service;

namespace MyData.Core.CoreReporting.OLD_Implementation.AFR.Generators
{
    public class ReconciledReportGenerator : IAssetReportGenerator
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ReconciledReportGenerator));

        private readonly ArchiveHelperFactory _archiveHelperFactory;
        private readonly FinancialReconciliationFactory _financialReconciliationFactory;
        private readonly ValuationBalanceFactory _valuationBalanceFactory;
        private readonly ISplitMergeAssociationManager _splitMergeAssociationManager;
        private readonly IImpairmentService _impairmentService;
        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;
        /// <summary>
        /// Starts empty and is replaced on each CreateReportEngine call with the categories that
        /// have no opening balance at the statement date.
        /// </summary>
        private List<IAssetCategoryMetadata> lstAssetCategoriesMissingOpiningBalance;

        public IEnumerable<IAssetCategoryMetadata> AssetCategories { get; set; }

        #region Constructors

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="assetCategories"></param>
        /// <param name="archiveHelperFactory"></param>
        /// <param name="financialReconciliationFactory"></param>
        /// <param name="valuationBalanceFactory"></param>
        /// <param name="databaseService"></param>
        /// <param name="messageService"></param>
        /// <param name="splitMergeAssociationManager"></param>
        /// <param name="impairmentService"></param>
        public ReconciledReportGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, ArchiveHelperFactory archiveHelperFactory, FinancialReconciliationFactory financialReconciliationFactory, ValuationBalanceFactory valuationBalanceFactory, IDatabaseService databaseService, IMessageService messageService, ISplitMergeAssociationManager splitMergeAssociationManager, IImpairmentService impairmentService)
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

        #endregion

        #region Implementation of IAssetReportGenerator

        /// <summary>
        /// The returned list is always empty, and the window argument is not used.
        /// </summary>
        public List<IAssetCategoryMetadata> ValidReportEngine(IWin32Window parentForm)
        {
            int total = 0;
            // One connection is shared by every category; it is opened before the first count and
            // is disposed when this method leaves the using block.
            using (DbConnection dbConn = _databaseService.CreateConnection())
            {
            foreach (IAssetCategoryMetadata assetCategory in AssetCategories)
            {
                int currentCount = 0;
                int archivedCount = 0;
                // The connection is opened on the first category, and later iterations find it
                // open and reuse it; with no categories it is created but never opened.
                if (dbConn.State != ConnectionState.Open)
                {
                    dbConn.Open();
                }
                // Each category adds its own row count and the row count of its archived table,
                // with no filter on either count.
                currentCount = CommandProvider.RowCount(assetCategory.DataMetadata.TableName, null, dbConn);
                // The archived table name is the category table name with _archived appended, so
                // Assets gives Assets_archived.
                archivedCount = CommandProvider.RowCount(String.Format("{0}_archived", assetCategory.DataMetadata.TableName), null, dbConn);
                total = total + currentCount + archivedCount;
            }
            }
           return new List<IAssetCategoryMetadata>();
        }


        public ReportEngine CreateReportEngine(IReportMetaData reportMetaData, IReportFilter reportFilter, Form parentForm)
        {
            #region valuation balance & component

            // The valuation period is chosen by the date that GetFinancialYearStartDate returns
            // for the report's statement date.
            DateTime FinYearEndDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(reportMetaData.ReportStatementDate);

            ValuationPeriodDataSet.ValuationPeriodsRow openingValueVPPeriods = ValuationPeriodManager.Instance.GetValuationPeriod(FinYearEndDate, null);

            XtraReconciledReportEngine reportEngine = null;
            // One token covers every category; the opening-balance check and the engine
            // construction both run while it is open, and it is disposed before the engine is
            // returned.
            using (var vpManagerToken = ValuationPeriodManager.Instance.CreateTokenWithData(openingValueVPPeriods, AssetCategories, null))
            {
                #region Check Asets category missing Opening Balance

                // This check uses the statement date itself, not the period date found above.
                this.lstAssetCategoriesMissingOpiningBalance = FinancialReportHelper.GetAssetCategoriesWithoutOpenBalance(this.AssetCategories, _databaseService, _messageService, reportMetaData.ReportStatementDate);
                #endregion
                // Every delegate points at the same static helper; the list only has one entry per
                // category, matching the category list copied into the engine.
                var multiDataSetReportDataGenerationDelegates = AssetCategories.Select(generator => new ReconciledReportGenerationDelegate(FinancialReportHelper.GenerateReconciledReportDataSet)).ToList();

                reportEngine = new XtraReconciledReportEngine(
                    new List<IAssetCategoryMetadata>(AssetCategories),
                    multiDataSetReportDataGenerationDelegates,
                    reportMetaData,
                    reportFilter,
                    _databaseService,
                    _archiveHelperFactory,
                    _financialReconciliationFactory,
                    _valuationBalanceFactory,
                    _impairmentService
                    ) { missingOpeningBalance = (((lstAssetCategoriesMissingOpiningBalance.Count > 0) && (lstAssetCategoriesMissingOpiningBalance != null)) ? true : false) };
            }
            return reportEngine;

            #endregion
        }

        #endregion
    }
}
