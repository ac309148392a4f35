using System;
using System.Data;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetImpair.Service;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Financials;
using MyData.Components.Reporting.SSAS.AFR;
using MyData.Components.Services.SSASReporting.Interfaces;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Data;
using System.Linq;

namespace MyData.Core.CoreReporting.SSAS_implementation.AFR
{
    /// <summary>
    /// A class for calculating financial data and returning it in a data table.
    /// </summary>
    public class AFR_SSASReportGenerator: IReportGenerator
    {
        #region Attributes

        /// <summary>
        /// The manager instance used to interact with archives.
        /// </summary>
        private readonly ArchiveHelperFactory _archiveHelperFactory;

        /// <summary>
        /// The factory instance used to calculate and retrieve the financial reconciliation.
        /// </summary>
        private readonly FinancialReconciliationFactory _financialReconciliationFactory;

        /// <summary>
        /// The factory instance used to retrieve and set the opening and closing balances.
        /// </summary>
        private readonly ValuationBalanceFactory _valuationBalanceFactory;

        /// <summary>
        /// The manager instance used to interact with asset disposals.
        /// </summary>
        private readonly AssetDisposalManager _assetDisposalManager;

        /// <summary>
        /// The manager instance used to interact with associations of split/merged assets.
        /// </summary>
        private readonly ISplitMergeAssociationManager _splitMergeAssociationManager;

        /// <summary>
        /// Retrieves impairment balance information
        /// </summary>
        private readonly IImpairmentService _impairmentService;

        /// <summary>
        /// Database service used to run queries.
        /// </summary>
        private readonly Cysalix.Data.Database.IDatabaseService _reportDatabaseService;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor to create a new instance of the <see cref="AFR_SSASReportGenerator"/> class.
        /// </summary>
        /// <param name="archiveHelperFactory">Factory instance used to provide the <see cref="ArchiveManager"/> for the report.</param>
        /// <param name="financialReconciliationFactory">A factory instance used to create the calculator to calculate the reconciliation data.</param>
        /// <param name="valuationBalanceFactory">A factory that is used to provide the database ids for the opening and closing balance.</param>
        /// <param name="assetDisposalManager">Used to get and add the information for asset disposals and assets transfer.</param>
        /// <param name="databaseService">Used for SQL queries instead of data adapter fills.</param>
        /// <param name="splitMergeAssociationManager">Used to get and update asset information for split-merged assets.</param>
        /// <param name="impairmentService">Used to expose the impairment reversal balance information</param>
        public AFR_SSASReportGenerator(ArchiveHelperFactory archiveHelperFactory, FinancialReconciliationFactory financialReconciliationFactory,
            ValuationBalanceFactory valuationBalanceFactory, AssetDisposalManager assetDisposalManager, 
            Cysalix.Data.Database.IDatabaseService databaseService, ISplitMergeAssociationManager splitMergeAssociationManager, IImpairmentService impairmentService)
        {
            _archiveHelperFactory = archiveHelperFactory;
            _financialReconciliationFactory = financialReconciliationFactory;
            _valuationBalanceFactory = valuationBalanceFactory;
            _assetDisposalManager = assetDisposalManager;
            _reportDatabaseService = databaseService;
            _splitMergeAssociationManager = splitMergeAssociationManager;
            _impairmentService = impairmentService;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Generates the report dataset for the given filter.
        /// </summary>
        /// <param name="assetCategory">The asset category being calculated.</param>
        /// <param name="reportFilter">The asset filter being used.</param>
        /// <param name="statementDate">The date that the report is made.</param>
        /// <returns>Returns the dataset containing the calculated report values.</returns>
        public DataSet GenerateReportData(IAssetCategoryMetadata assetCategory, IReportFilter reportFilter, DateTime statementDate)
        {
            //Load all asset disposals for calculation.
            _assetDisposalManager.LoadData(new[] { assetCategory.Identifier });

            // A new, empty dataset is returned whenever the category has no valuation outputs.
            var dataSet = new FinancialReconciliationDataSet();

            // No need to create the data set, because it contains no data... just returned a new one.
            if(assetCategory.ValuationOutputs != null && assetCategory.ValuationOutputs.Count() > 0)
                FinancialReportHelper.GenerateReconciledReportDataSet(assetCategory, dataSet,
                    reportFilter, statementDate, _assetDisposalManager, _reportDatabaseService, _archiveHelperFactory,
                    _financialReconciliationFactory, _valuationBalanceFactory,
                    _splitMergeAssociationManager, _impairmentService);

            // The cache is cleared only on success. If generation throws, the disposals loaded
            // above stay cached in the manager.
            _assetDisposalManager.ClearCache();
            return dataSet;
        }

        /// <summary>
        /// The report type that is being generated.
        /// </summary>
        public ReportType ReportType 
        { 
            get { return ReportType.AFR; } 
        }
        #endregion
    }
}
