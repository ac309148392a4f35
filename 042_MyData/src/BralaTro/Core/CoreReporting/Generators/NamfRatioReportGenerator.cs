/*
 * Builds the ratio report by category. CreateReportEngine gives an XtraNamfRatioReportEngine one
 * delegate per category, each bound to GenerateNamfRatioReport. For each call, that method adds a
 * single ReportRow named after the category, then loads assets, disposals, treatment, archive and
 * split/merge archive data in the same way as the asset movement report. Every calculator for
 * every asset and component goes to translators built by one factory bound to that row, so results
 * gather into one row per category instead of one row per asset. Split/merge association data is
 * read once in the constructor.
 */
using System;
using System.Windows.Forms;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssetDisposal;
using MyData.Components.Financials;
using MyData.Components.Reporting;
using MyData.Components.Services;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Data;
using Cysalix.Data.Database;
using MyData.Core.CoreReporting.Calculator_Helpers.Translators.Namf;
using MyData.Core.XtraReporting;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using MyData.Components.Component;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;
using MyData.Components.AssociatedAssets.Helper;

namespace MyData.Core.CoreReporting.Generators
{
    public class NamfRatioReportGenerator : IAssetReportGenerator
    {
        private readonly ArchiveHelperFactory archiveHelperFactory;
        private readonly FinancialReconciliationFactory financialReconciliationFactory;
        private readonly ValuationBalanceFactory valuationBalanceFactory;
        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;
        private readonly ISplitMergeAssociationManager _splitMergeAssociationManager;

        /// <summary>
        /// Public and settable; CreateReportEngine enumerates it twice, once for the delegates and
        /// once to copy the list.
        /// </summary>
        public IEnumerable<IAssetCategoryMetadata> AssetCategories { get; set; }

        public NamfRatioReportGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, ArchiveHelperFactory archiveHelperFactory, 
            FinancialReconciliationFactory financialReconciliationFactory, ValuationBalanceFactory valuationBalanceFactory, 
            IDatabaseService IDatabaseService, IMessageService messageService)
        {
            AssetCategories = assetCategories;
            _databaseService = IDatabaseService;
            _messageService = messageService;
            this.archiveHelperFactory = archiveHelperFactory;
            this.financialReconciliationFactory = financialReconciliationFactory;
            this.valuationBalanceFactory = valuationBalanceFactory;

            _splitMergeAssociationManager = new SplitMergeAssociationManager(IDatabaseService);
            // Loaded only here; later report runs through this instance reuse this association
            // data.
            _splitMergeAssociationManager.RefreshData();
        }

        public void GenerateNamfRatioReport(IAssetCategoryMetadata assetCategory, NamfRatioDataSet dataSet, IReportFilter filter, DateTime statementDate)
        {
            // A category without valuation outputs gets no ReportRow at all, not even an empty
            // one.
            if (!assetCategory.ValuationOutputs.Any())
                return;

            var financialYearStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
            // The end date is computed from the derived year start, so every statement date in the
            // same year gives the same date range.
            var financialYearEndDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(financialYearStartDate);

            var financialReportsAssetManager = FinancialReportHelper.GetAssets(assetCategory, filter, _databaseService);

            ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriodsRow = 
                ValuationPeriodManager.Instance.GetValuationPeriod(financialYearStartDate, null);

            // All the data sources below stay open for the whole loop and are disposed in reverse
            // order when the block exits.
            using (IToken financialToken = ValuationPeriodManager.Instance.CreateTokenWithData(valuationPeriodsRow, 
                new[] {assetCategory}, null))
            using (var assetDisposalManager = new AssetDisposalManager(_databaseService))
            using (DataTable treatmentsTable = FinancialReportHelper.GetTreatmentTable(assetCategory, _databaseService, financialYearStartDate, financialYearEndDate))
            using (DataTable archiveDataTable = FinancialReportHelper.GetArchivedTable(assetCategory, statementDate, archiveHelperFactory, _databaseService,
                false, -1))
            using (DataTable splitMergeArchiveDataTable = FinancialReportHelper.GetSplitMergeArchiveTable(assetCategory, statementDate, archiveHelperFactory, _databaseService, false))
            using (DataView splitMergeArchiveRowsView = new DataView(splitMergeArchiveDataTable, null, "uniqueID", DataViewRowState.CurrentRows))
            using (DataView archiveRowsView = new DataView(archiveDataTable, null, "uniqueid", DataViewRowState.CurrentRows)) 
            using (DataView treatmentRowsView = new DataView(treatmentsTable, null, "parentID", DataViewRowState.CurrentRows))
            {
                // Disposals must be loaded before the calculators are built, because the manager
                // is passed into GetAFRCalculators.
                assetDisposalManager.LoadData(new[] {assetCategory.Identifier}, null);
                // The row is added before the asset loop, so a category whose filter matches no
                // assets still shows up with only its name set.
                NamfRatioDataSet.ReportRow reportRow = dataSet.Report.NewReportRow();
                reportRow.AssetCategory = assetCategory.UIMetadata.DisplayName;
                dataSet.Report.AddReportRow(reportRow);

                // One factory for the whole category. It is given only the report row, so its
                // translators cannot tell which asset or component a calculator came from and can
                // only combine figures into that row.
                var translatorFactory = new NamfCalculatorTranslatorFactory(reportRow);

                foreach (FinancialReportsAsset asset in financialReportsAssetManager)
                {
                    // Rows from the split/merge archive whose uniqueID matches this asset; an
                    // empty array when none match.
                    DataRow[] treatmentRows = splitMergeArchiveRowsView.FindRows(asset.UniqueID).Select(r => r.Row).ToArray();

                    Dictionary<ValuationComponentDescriptor, ICalculator[]> financialCalculators = FinancialReportHelper.GetAFRCalculators(
                        assetCategory,
                        asset,
                        financialYearStartDate,
                        financialYearEndDate, statementDate,
                        asset.AssetRow,
                        valuationPeriodsRow,
                        assetDisposalManager,
                        valuationBalanceFactory,
                        financialReconciliationFactory, 
                        archiveRowsView,
                        _splitMergeAssociationManager,
                        treatmentRowsView, null, treatmentRows);

                    // The component key is not used here; only the calculators themselves reach
                    // the translators.
                    foreach (KeyValuePair<ValuationComponentDescriptor, ICalculator[]> pair in financialCalculators)
                    {
                        foreach (ICalculator calculator in pair.Value)
                        {
                            var translator = translatorFactory.Create(calculator);

                            // Calculators with no matching translator are skipped.
                            if (translator != null)
                                translator.Translate();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ignores parentOwner and returns a new empty list each time.
        /// </summary>
        public List<IAssetCategoryMetadata> ValidReportEngine(IWin32Window parentOwner)
        {
            return new List<IAssetCategoryMetadata>();
        }

        #region IAssetReportGenerator Members

        /// <summary>
        /// The delegate count equals the category count, and the categories are copied so later
        /// changes to AssetCategories do not affect this engine.
        /// </summary>
        public ReportEngine CreateReportEngine(IReportMetaData reportMetaData, IReportFilter reportFilter, Form parentForm)
        {
            List<NamfRatioReportGenerationDelegate> generators =
                this.AssetCategories.Select(
                    generator => new NamfRatioReportGenerationDelegate(this.GenerateNamfRatioReport)).ToList();

            ReportEngine concreteReportEngineType =
                new XtraNamfRatioReportEngine(new List<IAssetCategoryMetadata>(this.AssetCategories), generators, reportMetaData,
                    reportFilter);

            return concreteReportEngineType;
        }

        #endregion
    }
}
