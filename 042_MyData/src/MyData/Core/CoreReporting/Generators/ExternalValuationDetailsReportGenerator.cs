/*
 * Fills the external valuation details dataset for asset categories and connects that filling to a
 * report engine. CreateReportEngine finds the valuation period for the financial year that
 * contains the statement date and records which categories lack an opening balance. It then gives
 * the engine one GenerateReportDataset delegate per category. For each asset that has at least one
 * non-empty valuation output, GenerateReportDataset builds calculators through
 * FinancialReportHelper.GetAFRCalculators and passes each one through a translator into the
 * dataset. Both entry points hold a valuation period token for their categories while they work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.AssetImpair.DataModel;
using MyData.Components.AssetImpair.Service;
using MyData.Components.Financials;
using MyData.Components.Reporting;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Calculator_Helpers.Translators.ExternalValuation;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.ReportEngines;
using MyData.Core.CoreReporting.ReportGeneratorDelegates;
using MyData.Components.ValuationPeriod.Data;


namespace MyData.Core.CoreReporting.Generators
{
    public class ExternalValuationDetailsReportGenerator : IAssetReportGenerator
    {
        /// <summary>
        /// Replaced on every CreateReportEngine call. Its only use is to set the engine's
        /// MissingOpeningBalance flag.
        /// </summary>
        private List<IAssetCategoryMetadata> _lstAssetCategoriesMissingOpiningBalance;
        private readonly ArchiveHelperFactory _archiveHelperFactory;
        private readonly FinancialReconciliationFactory _financialReconciliationFactory;
        private readonly ValuationBalanceFactory _valuationBalanceFactory;
        private readonly ISplitMergeAssociationManager _splitMergeAssociationManager;
        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;
        readonly IImpairmentService _impairmentService;

        /// <summary>
        /// CreateReportEngine enumerates this several times, so a lazily evaluated sequence would
        /// be recomputed on each pass.
        /// </summary>
        public IEnumerable<IAssetCategoryMetadata> AssetCategories { get; set; }

        public ExternalValuationDetailsReportGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, ArchiveHelperFactory archiveHelperFactory, FinancialReconciliationFactory financialReconciliationFactory, ValuationBalanceFactory valuationBalanceFactory,
            IDatabaseService databaseService, IMessageService messageService, ISplitMergeAssociationManager splitMergeAssociationManager, IImpairmentService impairmentService)
        {
            AssetCategories = assetCategories;
            _lstAssetCategoriesMissingOpiningBalance = new List<IAssetCategoryMetadata>();
            _archiveHelperFactory = archiveHelperFactory;
            _financialReconciliationFactory = financialReconciliationFactory;
            _valuationBalanceFactory = valuationBalanceFactory;
            _databaseService = databaseService;
            _messageService = messageService;
            _splitMergeAssociationManager = splitMergeAssociationManager;
            _impairmentService = impairmentService;
        }

        /// <summary>
        /// Always returns a new, empty list.
        /// </summary>
        public List<IAssetCategoryMetadata> ValidReportEngine(IWin32Window parentForm)
        {
            return new List<IAssetCategoryMetadata>();
        }

        public void GenerateReportDataset(IAssetCategoryMetadata assetCategory, ExternalValuationDetailsDataSet dataSet, IReportFilter filter, DateTime statementDate)
        {
            // A category with no valuation outputs cannot contribute rows, so the method returns
            // before any database work.
            if (!assetCategory.ValuationOutputs.Any())
                return;

            // The end date is derived from the year start rather than from statementDate. As a
            // result, the treatment table below covers the whole financial year, even when the
            // statement date falls mid-year.
            var startDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
            var financialYearEndDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(startDate);

            var assets = FinancialReportHelper.GetAssets(assetCategory, filter, _databaseService);

            // Associations are loaded into the shared manager before the asset loop, which later
            // passes that same manager to GetAFRCalculators.
            _splitMergeAssociationManager.LoadAssetAssociationsForCategory(assetCategory.Identifier);

            var valuationPeriod = ValuationPeriodManager.Instance.GetValuationPeriod(startDate);

            // The using statements are disposed in reverse order, so the valuation period token
            // outlives every table and view. Each view is sorted on the key column that its
            // FindRows lookups rely on: uniqueID, uniqueid or parentID.
            using (ValuationPeriodManager.Instance.CreateTokenWithData(valuationPeriod, new[] { assetCategory }))
            using (var disposalManager = new AssetDisposalManager(_databaseService))
            using (DataTable treatmentTable = FinancialReportHelper.GetTreatmentTable(assetCategory, _databaseService, startDate, financialYearEndDate))
            using (DataTable archiveTable = FinancialReportHelper.GetArchivedTable(assetCategory, statementDate, _archiveHelperFactory, _databaseService))
            using (var splitMergeArchiveTable = FinancialReportHelper.GetSplitMergeArchiveTable(assetCategory, statementDate, _archiveHelperFactory, _databaseService, false))
            using (var dataViewForSplitMergeArchive = new DataView(splitMergeArchiveTable, null, "uniqueID", DataViewRowState.CurrentRows))
            using (var dataViewForArchive =
                        new DataView(archiveTable, null, "uniqueid", DataViewRowState.CurrentRows))
            using (var dataViewForTreatment = new DataView(treatmentTable, null, "parentID", DataViewRowState.CurrentRows))
            {
                // Disposal data is loaded once per category and then shared by every asset in the
                // loop.
                disposalManager.LoadData(new[] { assetCategory.Identifier });

                foreach (var asset in assets)
                {
                    // An asset is skipped unless at least one of the category's valuation outputs
                    // is non-empty on its row.
                    var hasExternalValuation = assetCategory.ValuationOutputs.Any(item => !FinancialReportHelper.IsEmptyValuationComponent(asset.AssetRow, item));
                    if (!hasExternalValuation)
                        continue;

                    // The category's impairment records are fetched inside the loop for each asset
                    // and then filtered to this asset's UniqueID. A null result is treated as an
                    // empty array.
                    var impairments = _impairmentService.GetAllImpairmentRecords(assetCategory, statementDate, false) ?? new IImpairmentRecord[0];
                    var assetImpairments = impairments.Where(impairment => impairment.AssetUniqueID == asset.UniqueID).ToArray();
                    // FindRows matches on the view's uniqueID sort key. Each DataRowView is
                    // unwrapped to its underlying DataRow.
                    var splitMergeArchives = dataViewForSplitMergeArchive.FindRows(asset.UniqueID).Select(r => r.Row).ToArray();

                    // Each entry pairs a key, which goes to the translator factory, with the
                    // calculators built for it.
                    var calculatorsDict = FinancialReportHelper.GetAFRCalculators(assetCategory, asset, startDate, financialYearEndDate, statementDate, asset.AssetRow,
                                                                                valuationPeriod, disposalManager, _valuationBalanceFactory, _financialReconciliationFactory,
                                                                                dataViewForArchive, _splitMergeAssociationManager, dataViewForTreatment, assetImpairments, splitMergeArchives);
                    foreach (var item in calculatorsDict)
                    {
                        var translatorFactory = new ExternalValuationDetailsTranslatorFactory(dataSet, item.Key, assetCategory, asset, _databaseService);

                        foreach (var calculator in item.Value)
                        {
                            // Calculators for which the factory returns null are skipped and write
                            // nothing to the dataset.
                            var factory = translatorFactory.Create(calculator);

                            if (factory != null)
                                factory.Translate();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the engine only. No dataset is filled here, and the delegates are invoked later
        /// by the engine.
        /// </summary>
        public ReportEngine CreateReportEngine(IReportMetaData reportMetaData, IReportFilter reportFilter, Form parentForm)
        {
            var startDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(reportMetaData.ReportStatementDate);

            var valuationPeriod = ValuationPeriodManager.Instance.GetValuationPeriod(startDate);

            using (ValuationPeriodManager.Instance.CreateTokenWithData(valuationPeriod, AssetCategories))
            {
                // The check runs while the valuation period token for all categories is still
                // open.
                _lstAssetCategoriesMissingOpiningBalance = FinancialReportHelper.GetAssetCategoriesWithoutOpenBalance(AssetCategories, _databaseService,
                                                                                                                      _messageService, reportMetaData.ReportStatementDate);
                // Creates one delegate per category, each bound to this instance's
                // GenerateReportDataset. The lambda ignores its argument, so the list length
                // always equals the number of categories.
                var reportDelegates = AssetCategories.Select(
                    generator => new ExternalValuationDetailsReportDelegate(GenerateReportDataset))
                                                                        .ToList();
                var reportEngine = new ExternalValuationDetailsEngine(AssetCategories.ToList(), reportDelegates, reportMetaData, reportFilter, _databaseService);
                // True when at least one category was found without an opening balance.
                reportEngine.MissingOpeningBalance = _lstAssetCategoriesMissingOpiningBalance.Count > 0 && _lstAssetCategoriesMissingOpiningBalance != null;
                return reportEngine;
            }
        }
    }
}
