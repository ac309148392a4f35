/*
 * Builds the asset movement report. CreateReportEngine hands an XtraAssetMovementReportEngine the
 * category list and one delegate per category, each bound to GenerateAssetMovementReport on this
 * instance. For one category and statement date, that method works out the financial year and
 * loads the filtered assets plus the treatment, archive and split/merge archive tables. It then
 * asks FinancialReportHelper for calculators per valuation component of each asset, and passes
 * each calculator to a translator that writes into the shared AssetMovementDataSet. Split/merge
 * association data is loaded once in the constructor and reused by every later call.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssetDisposal;
using MyData.Components.Component;
using MyData.Components.Financials;
using MyData.Components.Reporting;
using MyData.Components.Services;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Calculator_Helpers.Translators.AssetMovement;
using MyData.Core.CoreReporting.Data;
using Cysalix.Data.Database;
using MyData.Core.XtraReporting;
using System.Linq;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;
using MyData.Components.AssociatedAssets.Helper;

namespace MyData.Core.CoreReporting.Generators
{
    public class AssetMovementReportGenerator : IAssetReportGenerator
    {
        private readonly ArchiveHelperFactory archiveHelperFactory;
        private readonly FinancialReconciliationFactory financialReconciliationFactory;
        private readonly ValuationBalanceFactory valuationBalanceFactory;
        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;
        /// <summary>
        /// Built and filled by the constructor rather than injected, so all report runs through
        /// this generator share the association data read at construction time.
        /// </summary>
        private readonly ISplitMergeAssociationManager _splitMergeAssociationManager;

        public AssetMovementReportGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, ArchiveHelperFactory archiveHelperFactory,
            FinancialReconciliationFactory financialReconciliationFactory, ValuationBalanceFactory valuationBalanceFactory,
            IDatabaseService databaseService, IMessageService messageService)
        {
            AssetCategories = assetCategories;
            this.archiveHelperFactory = archiveHelperFactory;
            this.financialReconciliationFactory = financialReconciliationFactory;
            this.valuationBalanceFactory = valuationBalanceFactory;
            _databaseService = databaseService;
            _messageService = messageService;

            _splitMergeAssociationManager = new SplitMergeAssociationManager(databaseService);
            // RefreshData runs only here, so a generator kept alive while the database changes
            // keeps using the association data loaded at this point.
            _splitMergeAssociationManager.RefreshData();
        }

        /// <summary>
        /// Ignores parentOwner and returns a new empty list on every call.
        /// </summary>
        public List<IAssetCategoryMetadata> ValidReportEngine(IWin32Window parentOwner)
        {
            return new List<IAssetCategoryMetadata>();
        }

        #region IAssetReportGenerator Members

        /// <summary>
        /// Makes one delegate per category, all pointing at the same method, so the delegate count
        /// always equals the category count; for example, three categories give three identical
        /// delegates. The categories are copied into a new list, so replacing AssetCategories later
        /// does not change the list this engine holds.
        /// </summary>
        public ReportEngine CreateReportEngine(IReportMetaData reportMetaData, IReportFilter reportFilter, Form parentForm)
        {
            List<MovementReportGenerationDelegate> generators =
                AssetCategories.Select(generator => new MovementReportGenerationDelegate(GenerateAssetMovementReport))
                    .ToList();

            ReportEngine concreteReportEngineType =
                new XtraAssetMovementReportEngine(new List<IAssetCategoryMetadata>(AssetCategories), generators, reportMetaData, reportFilter);

            return concreteReportEngineType;
        }

        #endregion

        /// <summary>
        /// Has a public setter and is enumerated twice in CreateReportEngine (once by Select and
        /// once by the List constructor), so a lazily built sequence runs twice there.
        /// </summary>
        public IEnumerable<IAssetCategoryMetadata> AssetCategories { get; set; }

        public void GenerateAssetMovementReport(IAssetCategoryMetadata assetCategory, AssetMovementDataSet dataSet, IReportFilter filter, DateTime statementDate)
        {
            // A category with no valuation outputs adds nothing to the data set and opens none of
            // the tables below.
            if (!assetCategory.ValuationOutputs.Any())
                return;

            var financialYearStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
            // The year end is derived from the computed year start, not from the statement date,
            // so any statement date inside a year maps to the same start and end pair.
            var financialYearEndDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(financialYearStartDate);

            var financialReportsAssetManager = FinancialReportHelper.GetAssets(assetCategory, filter, _databaseService);



            // The valuation period is looked up by the financial year start, so all assets in this
            // call share one period row.
            ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriodsRow = ValuationPeriodManager.Instance.GetValuationPeriod(financialYearStartDate, null);

            // The token and every table, view and manager below stay open for the whole asset loop
            // and are disposed in reverse order when the block ends, including when an exception
            // is thrown.
            using (IToken financialToken = ValuationPeriodManager.Instance.CreateTokenWithData(valuationPeriodsRow, new[] { assetCategory }, null))
            using (DataTable treatmentsTable = FinancialReportHelper.GetTreatmentTable(assetCategory, _databaseService, financialYearStartDate, financialYearEndDate))
            using (var assetDisposalManager = new AssetDisposalManager(_databaseService))
            using (DataTable archiveDataTable = FinancialReportHelper.GetArchivedTable(assetCategory, statementDate, archiveHelperFactory, _databaseService, false, -1))
            using (DataTable splitMergeArchiveDataTable = FinancialReportHelper.GetSplitMergeArchiveTable(assetCategory, statementDate, archiveHelperFactory, _databaseService, false))
            using (DataView splitMergeArchiveRowsView = new DataView(splitMergeArchiveDataTable, null, "uniqueID", DataViewRowState.CurrentRows))
            using (DataView archiveRowsView = new DataView(archiveDataTable, null, "uniqueid", DataViewRowState.CurrentRows))
            using (DataView treatmentRowsView = new DataView(treatmentsTable, null, "parentID", DataViewRowState.CurrentRows))
            {
                // Disposals for this category are loaded before any calculator is built, so the
                // manager already holds them when it is handed to GetAFRCalculators.
                assetDisposalManager.LoadData(new[] {assetCategory.Identifier}, null);

                foreach (FinancialReportsAsset asset in financialReportsAssetManager)
                {
                    // Rows from the split/merge archive view whose uniqueID equals the asset's
                    // UniqueID; the array is empty when there is no match.
                    DataRow[] treatmentRows = splitMergeArchiveRowsView.FindRows(asset.UniqueID).Select(r => r.Row).ToArray();

                    // Returns calculators grouped by valuation component for this one asset, with
                    // inputs drawn from the year dates, statement date, period row, disposals and
                    // the three views.
                    Dictionary<ValuationComponentDescriptor, ICalculator[]> financialCalculators =
                        FinancialReportHelper.GetAFRCalculators(
                            assetCategory, asset, financialYearStartDate, financialYearEndDate, statementDate,
                            asset.AssetRow, valuationPeriodsRow,
                            assetDisposalManager,
                            valuationBalanceFactory,
                            financialReconciliationFactory,
                            archiveRowsView,
                            _splitMergeAssociationManager,
                            treatmentRowsView, null, treatmentRows);

                    foreach (KeyValuePair<ValuationComponentDescriptor, ICalculator[]> pair in financialCalculators)
                    {
                        // A new factory per component binds the data set, component, category and
                        // asset, so every translator it creates writes rows tagged with that asset
                        // and component.
                        var translatorFactory = new AssetMovementTranslatorFactory(dataSet, pair.Key, assetCategory, asset);

                        foreach (ICalculator calculator in pair.Value)
                        {
                            var translator = translatorFactory.Create(calculator);

                            // A calculator the factory has no translator for (Create returns null)
                            // is skipped without error.
                            if (translator != null) translator.Translate();
                        }
                    }
                }
            }
        }

        public void FillDataSet(IAssetCategoryMetadata assetCategory, FinancialReconciliationCalculator calculator, AssetMovementDataSet dataSet, FinancialReportsAsset asset, ValuationComponentDescriptor component)
        {
            // An invalid calculator adds no row.
            if (!calculator.IsValid)
                return;

            // Supplies the per-component fields FarNumber and RecognitionType; the other
            // descriptive fields come from the asset itself.
            ComponentData componentData = asset.GetComponentData(component);

            var row = dataSet.AssetMovement.NewAssetMovementRow();
            row.CategoryName = assetCategory.UIMetadata.DisplayName;
            row.ComponentName = component.Description;
            row.AssetId = asset.AssetID;
            row.AssetName = asset.AssetName;
            row.AssetZone = asset.Zone;
            row.AssetClass = asset.AssetClass;
            row.FinancialClass = asset.FinancialClass;
            row.FinancialSubClass = asset.FinancialSubClass;
            row.CostCode = asset.GLNumber_CostCode_BudgetCode;
            row.FarNumber = componentData.FarNumber;
            row.RecognitionType = componentData.RecognitionType;
            // Opening values, two closing RV/WDV pairs and in-year capex all come straight from
            // the calculator's properties.
            row.OpenRv = calculator.OpeningRV;
            row.OpenWdv = calculator.OpeningWDV;
            row.Close1RV = calculator.Closing1RV;
            row.Close1Wdv = calculator.Closing1WDV;
            row.Close2RV = calculator.Closing2RV;
            row.Close2Wdv = calculator.Closing2WDV;
            row.InYearCapex = calculator.CapEx;
            row.JobNumber = asset.JobNumber;

            // The row is added to the table only after every field is set.
            dataSet.AssetMovement.AddAssetMovementRow(row);
        }
    }
}
