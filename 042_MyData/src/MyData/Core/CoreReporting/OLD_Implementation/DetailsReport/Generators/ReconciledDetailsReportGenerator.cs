using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.ProgressControl;
using Cysalix.Data.Database;
using MyData.Components;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetImpair;
using MyData.Components.AssetImpair.DataModel;
using MyData.Components.AssetImpair.Service;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Financials;
using MyData.Components.Reporting;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Calculator_Helpers.Translators;
using MyData.Core.CoreReporting.Calculator_Helpers.Translators.AFR;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;
using MyData.Core.CoreReporting.OLD_Implementation.DetailsReport.Reporting;
using MyData.Core.CoreReporting.ReportGeneratorDelegates;
using log4net;
using MyData.Resource;
using MyData.Resource.Properties;

namespace MyData.Core.CoreReporting.OLD_Implementation.DetailsReport.Generators
{
    /// <summary>
    /// Class used to generate the reconcilliation details report.
    /// </summary>
    public class ReconciledDetailsReportGenerator : IAssetReportGenerator
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ReconciledDetailsReportGenerator));
        #region Fields

        /// <summary>
        /// Replaced on every CreateReportEngine call with the categories that have no opening
        /// balance.
        /// </summary>
        private List<IAssetCategoryMetadata> lstAssetCategoriesMissingOpiningBalance;
        private readonly ArchiveHelperFactory _archiveHelperFactory;
        private readonly FinancialReconciliationFactory _financialReconciliationFactory;
        private readonly ValuationBalanceFactory _valuationBalanceFactory;
        private readonly ISplitMergeAssociationManager _splitMergeAssociationManager;
        private readonly IImpairmentService _impairmentService;
        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;

        #endregion Fields

        #region Properties

        public IEnumerable<IAssetCategoryMetadata> AssetCategories { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Constructor to setup the generator with asset categories and required archive factory
        /// </summary>
        /// <param name="assetCategories">List of asset categories to pull the information from</param>
        /// <param name="archiveHelperFactory">Archive helper factory used to access archived information</param>
        /// <param name="financialReconciliationFactory">Factory for generating financial reconcilation interfaces</param>
        /// <param name="valuationBalanceFactory">Factory for upgeneratedating a valuation balance interface</param>
        /// <param name="databaseService">Database Service</param>
        /// <param name="messageService">Message Service</param>
        /// <param name="splitMergeAssociationManager">Split merge assets manager</param>
        /// <param name="impairmentService">The impairment Service</param>
        public ReconciledDetailsReportGenerator(
            IEnumerable<IAssetCategoryMetadata> assetCategories,
            ArchiveHelperFactory archiveHelperFactory,
            FinancialReconciliationFactory financialReconciliationFactory,
            ValuationBalanceFactory valuationBalanceFactory,
            IDatabaseService databaseService,
            IMessageService messageService,
            ISplitMergeAssociationManager splitMergeAssociationManager,
            IImpairmentService impairmentService)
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

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Find valid report engines based upon selected asset categories.
        /// </summary>
        /// <param name="parentForm">The view used to get display any dialogs.</param>
        /// <returns>
        /// The categories valid to generate the reconcilliation details report.
        /// </returns>
        public List<IAssetCategoryMetadata> ValidReportEngine(IWin32Window parentForm)
        {
            // Always returns an empty list.
            var lstAssetCategories = new List<IAssetCategoryMetadata>();
            return lstAssetCategories;
        }

        /// <summary>
        /// Generate the reconcilliation details report dataset.
        /// </summary>
        /// <param name="assetCategory">The asset category to generate.</param>
        /// <param name="dataSet">The dataset to use for generating the report data.</param>
        /// <param name="filter">The positional filter to use on the data.</param>
        /// <param name="statementDate">The date to generate the statement for.</param>
        public void GenerateReportDataset(IAssetCategoryMetadata assetCategory, ReconciledDetailsDataSet
                                                                                     dataSet, IReportFilter
                                                                                                  filter, DateTime
                                                                                                              statementDate)
        {
            // Categories with no valuation outputs add no rows.
            if (!assetCategory.ValuationOutputs.Any()) return;

            // get the yearly end dates
            var startFinYearDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
            // The end date is derived from the start date, so both describe the financial year
            // that contains statementDate.
            var endFinYearDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(startFinYearDate);

            // get all assets (taking into account any archive filtering and position filtering)
            List<FinancialReportsAsset> finAssets = FinancialReportHelper.GetAssets(assetCategory, filter,
                _databaseService);

            // Load Asset Split Merge Associations
            _splitMergeAssociationManager.LoadAssetAssociationsForCategory(assetCategory.Identifier);

            // get a valuation period token to query against
            ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriodDataRow =
                ValuationPeriodManager.Instance.GetValuationPeriod(startFinYearDate);


            // create a token around this data (we do not need a connection to the db with the data from here on so allow other users to get the data)
            using (var monthlyToken = ValuationPeriodManager.Instance.CreateTokenWithData(valuationPeriodDataRow, new[]
                                                                                          {
                                                                                              assetCategory
                                                                                          }))
            {
                // Load Disposals
                using (AssetDisposalManager disposalManager = new AssetDisposalManager(_databaseService))
                {
                    // get a valuation treatment table to query against
                    using (DataTable treatmentTable = FinancialReportHelper.GetTreatmentTable(assetCategory,
                        _databaseService, startFinYearDate, endFinYearDate))
                    {
                        // load the archive table 
                        using (DataTable archiveTable = FinancialReportHelper.GetArchivedTable(assetCategory,
                            statementDate, _archiveHelperFactory, _databaseService, true, -1))
                        {
                            // load the split merge archive table 
                            using (DataTable splitMergeArchiveTable = FinancialReportHelper.GetSplitMergeArchiveTable(
                                assetCategory,
                                statementDate,
                                _archiveHelperFactory,
                                _databaseService,
                                false))
                            {
                                // setup the views off the tables to filter on and find specific assets
                                using (var archivedView =
                                    new DataView(splitMergeArchiveTable, null, "uniqueID", DataViewRowState.CurrentRows))
                                {
                                    // Sorting each table by its key makes FindRows on the views
                                    // able to look up rows by asset ID. Split merge rows and
                                    // archive rows use uniqueID and uniqueid, and treatment rows
                                    // use parentID.
                                    using (var originalArchivedView =
                                        new DataView(archiveTable, null, "uniqueid", DataViewRowState.CurrentRows))
                                    {
                                        using (DataView treatmentView =
                                            new DataView(treatmentTable, null, "parentID", DataViewRowState.CurrentRows))
                                        {
                                            // Load Disposed Assets
                                            disposalManager.LoadData(new string[]
                                                                     {
                                                                         assetCategory.Identifier
                                                                     });

                                            // loop through each finance asset
                                            foreach (FinancialReportsAsset asset in finAssets)
                                            {
                                                // Make sure that the asset row has a value for the particular valuation component
                                                // if not then it does not make sense to process it in the report
                                                bool shouldCalculateAsset = assetCategory.ValuationOutputs.Where(item => !FinancialReportHelper.IsEmptyValuationComponent(asset.AssetRow, item)).Any();

                                                if (shouldCalculateAsset)
                                                {
                                                    // lets find all the information for this specific asset (this has been converted from an inner SQL Statement to a data view for speed).
                                                    IImpairmentRecord[] impairments = _impairmentService.GetAllImpairmentRecords(assetCategory, statementDate, false) ?? new IImpairmentRecord[0];
                                                    IImpairmentRecord[] allImpairments = impairments.Where(impairment => impairment.AssetUniqueID == asset.UniqueID).ToArray();
                                                    // The rows passed as treatments come from the split
                                                    // merge archive view, looked up by this asset's
                                                    // unique ID.
                                                    DataRow[] allTreatments =
                                                        archivedView.FindRows(
                                                            asset.UniqueID).Select(r => r.Row)
                                                                     .ToArray();
                                                    Dictionary<ValuationComponentDescriptor, ICalculator[]>
                                                        asStatCalculators = FinancialReportHelper.
                                                                                GetAFRCalculators(
                                                                                    assetCategory,
                                                                                    asset,
                                                                                    startFinYearDate,
                                                                                    endFinYearDate,
                                                                                    statementDate,
                                                                                    asset.AssetRow,
                                                                                    valuationPeriodDataRow,
                                                                                    disposalManager,
                                                                                    _valuationBalanceFactory,
                                                                                    _financialReconciliationFactory,
                                                                                    originalArchivedView, _splitMergeAssociationManager, treatmentView,
                                                                                    allImpairments, allTreatments);

                                                    // run all calculators requested
                                                    foreach (var calculatorSet in asStatCalculators)
                                                    {
                                                        // One translator factory per valuation component.
                                                        // Calculators for which it returns no translator add
                                                        // nothing to the dataset.
                                                        AFRDetailsTranslatorFactory asStatTranslator = new AFRDetailsTranslatorFactory(
                                                            dataSet, calculatorSet.Key, assetCategory, asset, _databaseService);
                                                        // process calculators
                                                        foreach (ICalculator calculator in calculatorSet.Value)
                                                        {
                                                            var translator = asStatTranslator.Create(calculator);
                                                            if (translator != null)
                                                                translator.Translate();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }      

        /// <summary>
        /// Create the reconcilllation details report engine.
        /// </summary>
        /// <param name="reportMetaData">Generic report data.</param>
        /// <param name="reportFilter">Filter for required positions.</param>
        /// <param name="parentForm">View to display any dialogs.</param>
        /// <returns>The reconcilliation details report engine</returns>
        public ReportEngine CreateReportEngine(IReportMetaData reportMetaData, IReportFilter reportFilter, Form parentForm)
        {
            // get the finance start and end date and corrected financial date
            DateTime startFinYearDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(
                reportMetaData.ReportStatementDate);
            // The period and token cover all selected categories at once, so their data is loaded
            // and cached before the engine is built.
            ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriodDataRow =
                    ValuationPeriodManager.Instance.GetValuationPeriod(startFinYearDate);

            ReconciledDetailsEngine engine = null;

            // Note: this can probably be more memory efficient but this is here to pull data up and cache it.
            IToken monthlyToken;
            using (monthlyToken = ValuationPeriodManager.Instance.CreateTokenWithData(valuationPeriodDataRow, AssetCategories))
            {
                // Must run while the token is open.
                lstAssetCategoriesMissingOpiningBalance = FinancialReportHelper.GetAssetCategoriesWithoutOpenBalance(AssetCategories, _databaseService, _messageService, reportMetaData.ReportStatementDate);

                // One identical delegate per category, matching the one-generator-per-category
                // order the engine expects.
                IEnumerable<ReconciledDetailsGenerationDelegate> checkedGenerators =
                   AssetCategories.Select(
                       generator =>
                       new ReconciledDetailsGenerationDelegate(GenerateReportDataset));

                engine = new ReconciledDetailsEngine(new List<IAssetCategoryMetadata>(AssetCategories),
                    checkedGenerators.ToList(), reportMetaData, reportFilter, _databaseService)
                {
                    MissingOpeningBalance = (lstAssetCategoriesMissingOpiningBalance.Count > 0 && lstAssetCategoriesMissingOpiningBalance != null) ? true : false
                };
            }
            // The token is disposed before the engine is returned; each GenerateReportDataset call
            // opens its own token for a single category.
            return engine;
        }

        #endregion Public Methods
    }
}
