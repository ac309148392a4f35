/*
 * Builds the closing-difference report rows for one asset category by turning each asset's
 * valuation components into calculators and writing their figures into a ClosingDifferenceDataSet.
 * GenerateReconciledReportDataSet works out the financial year from the statement date and loads
 * the filtered assets and the archived valuation rows once. For each asset it calls
 * GetCalculators, then calls FillDataSet once per returned component. GetCalculators loads
 * indexation percentages, picks how opening balances are produced depending on whether the
 * statement date falls in the current financial year and in the revaluation adjustment phase, and
 * hands the results to the calculator factory. FillDataSet writes one row per value type and
 * movement, with the set of movements depending on the calculator's acquired and disposed flags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Common;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Financials;
using MyData.Components.Reporting.SSAS.AFR;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Close2.Indexation;
using MyData.Components.ValuationPeriod.Data;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.CoreReporting.Calculator_Helpers
{
    /// <summary>
    /// Holds no state; every member is static, so calls may be made in any order, and each report
    /// run passes in its own services and factories.
    /// </summary>
    public class ClosingDifferenceReportHelper
    {
        /// <summary>
        /// Passes straight through to FinancialReportHelper.GetArchivedTable with the same
        /// arguments. The returned DataTable is not disposed here, so the caller is responsible for
        /// it.
        /// </summary>
        public static DataTable GetArchivedTable(IAssetCategoryMetadata assetCategory, DateTime statementDate, ArchiveHelperFactory archiveHelperFactory, IDatabaseService databaseService)
        {
            return FinancialReportHelper.GetArchivedTable(assetCategory, statementDate, archiveHelperFactory, databaseService);
        }

        /// <summary>
        /// Appends rows to dataSet without clearing it first, so calling it twice for the same
        /// category duplicates the rows. Most of the services are not used directly here but are
        /// forwarded to GetCalculators, where the calculators are built.
        /// </summary>
        public static void GenerateReconciledReportDataSet(IAssetCategoryMetadata assetCategory, ClosingDifferenceDataSet dataSet, IReportFilter filter, DateTime statementDate, IAssetDisposalManager assetDisposalManager
            , IDatabaseService databaseService, ArchiveHelperFactory archiveHelperFactory, ClosingDifferenceCalculatorFactory closingDifferenceCalculatorFactory
            , ValuationBalanceFactory valuationBalanceFactory, IFinancialYearHelper financialYearHelper, ISplitMergeAssociationManager splitMergeAssociationManager)
        {
            // A category with no valuation outputs leaves dataSet untouched. With no components
            // GetCalculators could return nothing, so this check skips loading the assets and the
            // archive table for no gain.
            if (assetCategory.ValuationOutputs.Count() > 0)
            {
                // The start date comes from the statement date, and the end date comes from that
                // start date, so both bound the financial year that contains the statement date. A
                // statement date part-way through year N gives the start and end of year N.
                DateTime startDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
                DateTime endDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(startDate);

                // The valuation period is looked up once for the financial-year start and shared
                // by every asset's GetCalculators call.
                ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod = ValuationPeriodManager.Instance.GetValuationPeriod(startDate);

                // Assets are selected by category and filter in one query. Their AssetRow is the
                // source of the component dates read in GetCalculators.
                List<FinancialReportsAsset> assets = FinancialReportHelper.GetAssets(assetCategory, filter, databaseService);
                // The view must be sorted on uniqueid, because FindRows in GetCalculators searches
                // on the sort key (LINQ's AsDataView is not supported on every runtime). Without
                // it, FindRows throws.
                using (var archivedTable = FinancialReportHelper.GetArchivedTable(assetCategory, statementDate, archiveHelperFactory, databaseService))
                using (var archiveView = new DataView(archivedTable, null, "uniqueid", DataViewRowState.CurrentRows))
                {
                    // Each asset's calculators are built and written to the data set before the
                    // next asset is processed, so only one asset's calculators are held at a time.
                    foreach (FinancialReportsAsset asset in assets)
                    {
                        var calculators = GetCalculators(assetCategory, asset, startDate, endDate, statementDate, asset.AssetRow, archivedTable, valuationPeriod, assetDisposalManager,
                            valuationBalanceFactory, closingDifferenceCalculatorFactory, archiveView, financialYearHelper, splitMergeAssociationManager, databaseService);

                        // The dictionary key is the component descriptor, which FillDataSet uses
                        // for the component description and to fetch the component's FAR data.
                        foreach (var kvp in calculators)
                        {
                            FillDataSet(assetCategory, kvp.Value, dataSet, asset, kvp.Key);
                        }
                    }
                }

                // The list is emptied only after the archive table and view have been disposed and
                // every asset's rows are in dataSet.
                assets.Clear();
            }
        }

        /// <summary>
        /// Returns one calculator per valuation component that has both a valuation date and an
        /// acquisition date. Components missing either have no entry, so FillDataSet writes no rows
        /// for them. valuationView must be sorted on uniqueid, because its FindRows searches on the
        /// sort key. A component appearing twice in ValuationOutputs makes Dictionary.Add throw.
        /// </summary>
        public static Dictionary<ValuationComponentDescriptor, ClosingDifferenceCalculator> GetCalculators(IAssetCategoryMetadata assetCategory, FinancialReportsAsset asset, DateTime startDate
            , DateTime endDate, DateTime statementDate, DataRow assetRow, DataTable archiveTable, ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod, IAssetDisposalManager assetDisposalManager, ValuationBalanceFactory valuationBalanceFactory
            , ClosingDifferenceCalculatorFactory calculatorFactory, DataView valuationView, IFinancialYearHelper financialYearHelper, ISplitMergeAssociationManager splitMergeAssociationManager, IDatabaseService databaseService)
        {
            // A report is "current" when the statement date falls in the same financial year as
            // financialYearHelper.CurrentFinancialYear. For example, statement year N with current
            // year N gives true, while statement year N-1 gives false and leads to the stored-data
            // branches below.
            int financialYearOfStatementDate = FinancialYearHelper.Instance.GetFinancialYear(statementDate);
            bool reportIsCurrent = (financialYearOfStatementDate == financialYearHelper.CurrentFinancialYear);

            IndexationManager indexationManager;
            // The connection is open only while the indexation table loads. The later
            // GetIndexationPercentage calls run after the using block has closed it, so they work
            // from the table loaded here.
            using (var connection = databaseService.CreateConnection())
            {
                connection.Open();

                indexationManager = new IndexationManager(databaseService);
                // The indexation year is the financial year of the valuation period's start date,
                // not of the statement date. The same year is used for every percentage lookup in
                // the loop.
                indexationManager.LoadIndexationTable(FinancialYearHelper.Instance.GetFinancialYear(valuationPeriod.startDate), connection);
            }

            // FindRows returns every archived row whose uniqueid equals the asset's. ToArray
            // materialises them once, so each component filters the same array instead of
            // searching the view again.
            var valuationRows = valuationView.FindRows(asset.UniqueID).Select(r => r.Row).ToArray();

            var calculators = new Dictionary<ValuationComponentDescriptor, ClosingDifferenceCalculator>();
            foreach (var component in assetCategory.ValuationOutputs)
            {
                // The percentage depends only on the year, the category and the component, and is
                // passed unchanged to the calculator factory.
                double indexationPercentage = indexationManager.GetIndexationPercentage(
                    FinancialYearHelper.Instance.GetFinancialYear(valuationPeriod.startDate), assetCategory, component);

                // The column name comes from the component's metadata. A DateTime.MinValue result
                // skips the component entirely, so it gets no calculator and no report rows.
                DateTime valuationDate = assetRow.GetPropertyValue<DateTime>(component.ValuationDate);

                if (valuationDate == DateTime.MinValue)
                    continue;
                // This may be null when no data was stored for this asset and component in the
                // period. Each branch below handles that case: it selects the generator's period
                // row, and it chooses between GenerateCopy and a null opening balance.
                ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodData = ValuationPeriodManager.Instance.GetValuationPeriodData(valuationPeriod, assetCategory.DataMetadata.TableName, asset.UniqueID, component.ComponentName);


                // No Acquisition
                if (assetRow[component.AcqusitionDate] == null || assetRow[component.AcqusitionDate] == DBNull.Value)
                    continue;

                // Narrows the asset's archived rows to those valid for this component within the
                // startDate to endDate window and the statement date. The narrowed rows go to the
                // calculator alongside the opening balances.
                DataRow[] filteredValuationRows = FinancialReportHelper.GetValidAcquisitionAndValuationRows(assetCategory, startDate, endDate, statementDate, assetRow, component, valuationRows);
                AFROpeningBalanceGenerator openingBalanceGenerator = null;

                // When stored period data exists, the generator uses the period row linked to that
                // data. Otherwise it falls back to the period found for the financial-year start.
                if (valuationPeriodData != null)
                    openingBalanceGenerator = new AFROpeningBalanceGenerator(assetCategory, component, valuationPeriodData.ValuationPeriodsRow);
                else
                    openingBalanceGenerator = new AFROpeningBalanceGenerator(assetCategory, component, valuationPeriod);


                // Opening balances are chosen three ways. In the current year during the
                // revaluation adjustment phase, the asset is estimated to the year end and
                // GenerateClose2 is used. In the current year outside that phase, the asset is
                // estimated to the statement date and GenerateClose1Close2 is used. For a past
                // year, the stored data is copied, or null is used when there is none.
                ValuationPeriodDataSet.ValuationPeriod_DataRow openingBalances = null;

                if (reportIsCurrent && financialYearHelper.IsInRevaluationAdjustmentPhase)
                {
                    // The asset's values are copied into a new row created from the same table.
                    // NewRow gives a detached row with the same schema, so EvaluateTo can change
                    // the copy without altering the asset's own row or adding a row to the table.
                    object[] values = new object[asset.AssetRow.Table.Columns.Count];
                    asset.AssetRow.ItemArray.CopyTo(values, 0);

                    DataRow estimatedRow = asset.AssetRow.Table.NewRow();
                    estimatedRow.ItemArray = values;

                    // Estimates the copy forward to endDate, the last day of the financial year,
                    // measured from startDate.
                    AssetDataRowHelper.EvaluateTo(estimatedRow, assetCategory, endDate, startDate);

                    // valuationPeriodData may be null here, since the current-year branches do not
                    // check it.
                    openingBalances = openingBalanceGenerator.GenerateClose2(estimatedRow, valuationPeriodData);
                }
                else if (reportIsCurrent && !financialYearHelper.IsInRevaluationAdjustmentPhase)
                {
                    // The copy is made the same way as in the adjustment-phase branch, so the
                    // asset's own row is left unchanged here as well.
                    object[] values = new object[asset.AssetRow.Table.Columns.Count];
                    asset.AssetRow.ItemArray.CopyTo(values, 0);

                    DataRow estimatedRow = asset.AssetRow.Table.NewRow();
                    estimatedRow.ItemArray = values;

                    // Outside the adjustment phase the estimate runs only to the statement date,
                    // not to the year end.
                    AssetDataRowHelper.EvaluateTo(estimatedRow, assetCategory, statementDate, startDate);

                    openingBalances = openingBalanceGenerator.GenerateClose1Close2(estimatedRow, valuationPeriodData);
                }
                else if (valuationPeriodData != null)
                    openingBalances =  openingBalanceGenerator.GenerateCopy(valuationPeriodData);
                else
                    openingBalances = null;

                // openingBalances may be null, either in the past-year case with no stored data or
                // when a generator returns null. The factory receives the same statementDate,
                // filtered rows and indexation percentage computed above for this component.
                calculators.Add(component, calculatorFactory.Create(assetCategory, component, statementDate, asset, assetDisposalManager, openingBalances, filteredValuationRows, valuationBalanceFactory, splitMergeAssociationManager, indexationPercentage));
            }

            return calculators;
        }

        /// <summary>
        /// Writes nothing when the calculator is not valid. A valid, non-disposed calculator
        /// produces 12 rows: indexation, revaluation, addition or CDR closing balance, and post
        /// closing balance, each for Replacement Value, Written Down Value and Accumulated
        /// Depreciation. A disposed calculator produces 9 rows: revaluation, addition or CDR
        /// closing balance, and disposal. Every row repeats the same asset and component columns
        /// and differs only in its two labels and its amount.
        /// </summary>
        internal static void FillDataSet(IAssetCategoryMetadata assetCategory, ClosingDifferenceCalculator calculator, ClosingDifferenceDataSet dataSet, FinancialReportsAsset asset, ValuationComponentDescriptor component)
        {
            if (calculator.IsValid)
            {
                // get the far
                ComponentData componentData = asset.GetComponentData(component);
                // Indexation rows are written only for components that have not been disposed. A
                // disposed component's report therefore shows no indexation movement.
                if (!calculator.IsDisposed)
                {
                    // add indexation values here
                    dataSet._ClosingDifferenceDataSet.AddClosingDifferenceDataSetRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                                     asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Replacement Value", "Indexation", calculator.IndexationValueRV, componentData.FarNumber,
                                                                                     componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetSubClass,
                                                                                     asset.AssetType, asset.AssetSubType);

                    dataSet._ClosingDifferenceDataSet.AddClosingDifferenceDataSetRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                                     asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Written Down Value", "Indexation", calculator.IndexationValueWDV, componentData.FarNumber,
                                                                                     componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetSubClass,
                                                                                     asset.AssetType, asset.AssetSubType);

                    dataSet._ClosingDifferenceDataSet.AddClosingDifferenceDataSetRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                                     asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", "Indexation", calculator.IndexationValueAccDep, componentData.FarNumber,
                                                                                     componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetSubClass,
                                                                                     asset.AssetType, asset.AssetSubType);
                }

                // Revaluation rows are written for every valid calculator, whether acquired,
                // disposed or neither.
                dataSet._ClosingDifferenceDataSet.AddClosingDifferenceDataSetRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                                 asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Replacement Value", "Revaluation", calculator.RevalAdjustmentRV, componentData.FarNumber,
                                                                                 componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetSubClass,
                                                                                 asset.AssetType, asset.AssetSubType);

                dataSet._ClosingDifferenceDataSet.AddClosingDifferenceDataSetRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                                 asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Written Down Value", "Revaluation", calculator.RevalAdjustmentWDV, componentData.FarNumber,
                                                                                 componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetSubClass,
                                                                                 asset.AssetType, asset.AssetSubType);

                dataSet._ClosingDifferenceDataSet.AddClosingDifferenceDataSetRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                                 asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", "Revaluation", calculator.RevalAdjustmentAccDep, componentData.FarNumber,
                                                                                 componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetSubClass,
                                                                                 asset.AssetType, asset.AssetSubType);

                // An acquired component reports its acquisition amounts as additions. Otherwise
                // the calculator's Opening values are written under the label "CDR Closing
                // Balance", so each valid calculator gets exactly one of these two groups of three
                // rows.
                if (calculator.IsAcquired)
                {
                    // In this group the rows are added in the order Replacement Value, Accumulated
                    // Depreciation, Written Down Value, which differs from the indexation and
                    // revaluation groups above.
                    dataSet._ClosingDifferenceDataSet.AddClosingDifferenceDataSetRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                                     asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Replacement Value", "Addition", calculator.AcquiredRV, componentData.FarNumber,
                                                                                     componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetSubClass,
                                                                                     asset.AssetType, asset.AssetSubType);

                    dataSet._ClosingDifferenceDataSet.AddClosingDifferenceDataSetRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                                     asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", "Addition", calculator.AcquiredAccDep, componentData.FarNumber,
                                                                                     componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetSubClass,
                                                                                     asset.AssetType, asset.AssetSubType);

                    dataSet._ClosingDifferenceDataSet.AddClosingDifferenceDataSetRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                                     asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Written Down Value", "Addition", calculator.AcquiredWDV, componentData.FarNumber,
                                                                                     componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetSubClass,
                                                                                     asset.AssetType, asset.AssetSubType);

                }
                else
                {

                    // Takes the values from OpeningRV, OpeningAccDep and OpeningWDV even though
                    // the movement label reads "CDR Closing Balance".
                    dataSet._ClosingDifferenceDataSet.AddClosingDifferenceDataSetRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                                     asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Replacement Value", "CDR Closing Balance", calculator.OpeningRV, componentData.FarNumber,
                                                                                     componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetSubClass,
                                                                                     asset.AssetType, asset.AssetSubType);

                    dataSet._ClosingDifferenceDataSet.AddClosingDifferenceDataSetRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                                     asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", "CDR Closing Balance", calculator.OpeningAccDep, componentData.FarNumber,
                                                                                     componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetSubClass,
                                                                                     asset.AssetType, asset.AssetSubType);

                    dataSet._ClosingDifferenceDataSet.AddClosingDifferenceDataSetRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                                     asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Written Down Value", "CDR Closing Balance", calculator.OpeningWDV, componentData.FarNumber,
                                                                                     componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetSubClass,
                                                                                     asset.AssetType, asset.AssetSubType);

                }

                // The disposal rows and the post closing balance rows below use opposite tests of
                // IsDisposed, so a valid calculator always gets exactly one of the two groups.
                if (calculator.IsDisposed)
                {
                    dataSet._ClosingDifferenceDataSet.AddClosingDifferenceDataSetRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                                     asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Replacement Value", "Disposal", calculator.DisposedRV, componentData.FarNumber,
                                                                                     componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetSubClass,
                                                                                     asset.AssetType, asset.AssetSubType);

                    dataSet._ClosingDifferenceDataSet.AddClosingDifferenceDataSetRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                                     asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", "Disposal", calculator.DisposedAccDep, componentData.FarNumber,
                                                                                     componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetSubClass,
                                                                                     asset.AssetType, asset.AssetSubType);

                    dataSet._ClosingDifferenceDataSet.AddClosingDifferenceDataSetRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                                     asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Written Down Value", "Disposal", calculator.DisposedWDV, componentData.FarNumber,
                                                                                     componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetSubClass,
                                                                                     asset.AssetType, asset.AssetSubType);
                }

                // A component that is not disposed ends with its closing values, while a disposed
                // one ends with its disposal rows and gets no closing balance.
                if (!calculator.IsDisposed)
                {
                    dataSet._ClosingDifferenceDataSet.AddClosingDifferenceDataSetRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                                     asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Replacement Value", "Post Closing Balance", calculator.ClosingRV, componentData.FarNumber,
                                                                                     componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetSubClass,
                                                                                     asset.AssetType, asset.AssetSubType);

                    dataSet._ClosingDifferenceDataSet.AddClosingDifferenceDataSetRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                                     asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Accumulated Depreciation", "Post Closing Balance", calculator.ClosingAccDep, componentData.FarNumber,
                                                                                     componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetSubClass,
                                                                                     asset.AssetType, asset.AssetSubType);

                    dataSet._ClosingDifferenceDataSet.AddClosingDifferenceDataSetRow(assetCategory.UIMetadata.DisplayName, component.Description, asset.AssetName, asset.AssetID, asset.Zone, asset.AssetClass,
                                                                                     asset.FinancialClass, asset.FinancialSubClass, asset.GLNumber_CostCode_BudgetCode, "Written Down Value", "Post Closing Balance", calculator.ClosingWDV, componentData.FarNumber,
                                                                                     componentData.RecognitionType, componentData.FaClass, componentData.FaSubClass, asset.ProjectCode, asset.CostCentre, asset.DepreciationNumber, asset.JobNumber, asset.AssetSubClass,
                                                                                     asset.AssetType, asset.AssetSubType);
                }

            }
        }
    }


    /// <summary>
    /// Groups a replacement value, a written-down value and an accumulated depreciation figure as
    /// one mutable triple of doubles, matching the three value types the report writes for each
    /// movement.
    /// </summary>
    public class FinancialReconciliationGroupValues
    {
        /// <summary>
        /// Stores the three arguments as given, with no check on their sign or on how they relate
        /// to one another.
        /// </summary>
        public FinancialReconciliationGroupValues(double rv, double wdv, double accDep)
        {
            RV = rv;
            WDV = wdv;
            AccDep = accDep;
        }

        /// <summary>
        /// The setters are public, so the figures can be changed after construction, for example to
        /// add up amounts across rows.
        /// </summary>
        public double RV { get; set; }
        public double WDV { get; set; }
        public double AccDep { get; set; }
    }
}
