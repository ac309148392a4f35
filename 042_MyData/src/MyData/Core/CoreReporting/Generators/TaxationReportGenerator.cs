/*
 * Builds the rows of a taxation dataset for one asset category per call, over the period from a
 * derived start date up to a statement date. CreateReportEngine gives TaxationReportDialogEngine
 * the category list and a parallel list with one GenerateTaxationReport delegate per category. On
 * each call, GenerateTaxationReport loads the category's taxation component records that are live
 * in the period and indexes them by parentID. It then walks every asset record of the category and
 * looks up that asset's components. For each usable component, a TaxationCalculator derives the
 * period figures, and these are appended to dataSet.Taxation as labelled value rows plus one
 * profit/loss row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using log4net;
using MyData.Components;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Core.CoreReporting.Data;
using MyData.Core.Terminology;
using MyData.Core.XtraReporting;
using MyData.Metadata;
using MyData.Resource;

namespace MyData.Core.CoreReporting.Generators
{
    /// <summary>
    /// generates taxation report
    /// </summary>
    public class TaxationReportGenerator : IAssetReportGenerator
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(TaxationReportGenerator));
        /// <summary>
        /// Database access shared by the split/merge association manager and both data table
        /// helpers created in GenerateTaxationReport.
        /// </summary>
        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;
        /// <summary>
        /// May be null; GenerateTaxationReport checks for that and then keeps its built-in English
        /// labels.
        /// </summary>
        private readonly IVariableManagerService _variableManagerService;

        /// <summary>
        /// Stores the dependencies as given without checking them; the categories can later be
        /// replaced through the AssetCategories setter.
        /// </summary>
        public TaxationReportGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories,
            IDatabaseService databaseService, IMessageService messageService, IVariableManagerService variableManagerService)
        {
            AssetCategories = assetCategories;
            _databaseService = databaseService;
            _messageService = messageService;
            _variableManagerService = variableManagerService;
        }

        #region IAssetReportGenerator Members

        /// <summary>
        /// Read at the time CreateReportEngine runs, so the engine receives the categories present
        /// at that moment.
        /// </summary>
        public IEnumerable<IAssetCategoryMetadata> AssetCategories
        {
            get;
            set;
        }

        /// <summary>
        /// Ignores parentOwner and returns a new empty list on every call.
        /// </summary>
        public List<IAssetCategoryMetadata> ValidReportEngine(IWin32Window parentOwner)
        {
            return new List<IAssetCategoryMetadata>();
        }

        /// <summary>
        /// Returns a TaxationReportDialogEngine whose generator list lines up index by index with
        /// the category list; for example, three categories give three delegates, all bound to
        /// GenerateTaxationReport on this instance.
        /// </summary>
        public Components.Reporting.ReportEngine CreateReportEngine(IReportMetaData reportMetaData,
            Data.IReportFilter reportFilter, Form parentForm)
        {
            // Every entry is the same method; the category it works on arrives as the delegate's
            // first argument, not from the list position.
            var generators = new List<TaxationReportGenerationDelegate>();
            for (var index = 0; index < AssetCategories.Count(); index++)
            {
                generators.Add(GenerateTaxationReport);
            }

            // ToList takes a snapshot of the categories, so later changes to AssetCategories do
            // not reach an engine that was already built.
            var engine = new TaxationReportDialogEngine(AssetCategories.ToList(), generators, reportMetaData,
                _variableManagerService);

            return engine;
        }

        #endregion

        /// <summary>
        /// Appends rows to dataSet.Taxation and never clears it, so calling this once per category
        /// gathers every category into the same table. The period runs from the start date that
        /// FinancialYearHelper gives for statementDate through statementDate itself, inclusive.
        /// </summary>
        public void GenerateTaxationReport(IAssetCategoryMetadata assetCategory, TaxationDataSet dataSet,
            DateTime statementDate)
        {
            var startDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
            // The end of the period is the statement date itself, and the SQL filter compares
            // against it inclusively.
            var endDate = statementDate;

            //fetch master records
            const string whereClause = " [{0}] = @assetCategory and [{1}] < = @endDate and ({2} is null or {2} >= @startDate ) ";
            // Keeps component records whose parentName equals the category identifier, whose
            // effectiveDate is on or before the end date, and which are either not written off or
            // written off on or after the start date. A component written off inside the period is
            // therefore kept, while one written off before the start date is dropped.
            var where = string.Format(whereClause, "parentName", "effectiveDate", "writeOffDate");
            // Only the column names are formatted into the SQL text; the category identifier and
            // both dates go in as named parameters.
            var parameters = new Dictionary<string, object>();
            parameters.Add("@assetCategory", assetCategory.Identifier);
            parameters.Add("@startDate", startDate);
            parameters.Add("@endDate", endDate);
            var package = new WherePackage(where, parameters);

            //create underlying helpers
            var taxationMetaData = assetCategory.GetMDListMetadata("Taxation").DataMetadata;
            var associationManager = new SplitMergeAssociationManager(_databaseService);
            // Associations are loaded once for the whole category before the loops, so the split
            // check inside the loop does not need any further setup.
            associationManager.LoadAssetAssociationsForCategory(assetCategory.Identifier);

            //populate data tables
            using (var taxtationData = taxationMetaData.ToDataTable())
            {
                // The helper fills the table built from the taxation metadata;
                // DataMetadata.IsPersistantColumn is passed to it as a column predicate.
                using (var taxationHelper = new CysalixDataTableHelper(taxtationData, DataMetadata.IsPersistantColumn, _databaseService))
                {
                    // Column-changed handling is switched off before the fill, and the
                    // calculations are applied to the whole table in one pass just after it.
                    taxationMetaData.EnableColumnChanged(taxtationData, false);
                    // Loads only the component rows that match the date-window WherePackage built
                    // above.
                    taxationHelper.FillDataTable(package, null);
                    taxationMetaData.ApplyAllCalculationsTo(taxtationData);
                    // The view is sorted on parentID because FindRows searches on the sort key;
                    // the empty filter keeps every current row.
                    using (var taxationView = new DataView(taxtationData, string.Empty, "parentID", DataViewRowState.CurrentRows))
                    {
                        //populate data tables
                        using (var assetData = assetCategory.DataMetadata.ToDataTable())
                        {
                            // A second helper loads the category's asset table, which is where
                            // asset identity and classification fields come from.
                            using (var assetDataHelper = new CysalixDataTableHelper(assetData, DataMetadata.IsPersistantColumn, _databaseService))
                            {
                                // Asset rows are loaded without a where package, so assets with no
                                // components in the period are also read but simply produce no
                                // output.
                                assetDataHelper.FillDataTable(null);

                                //loop through the assets
                                foreach (DataRow assetRow in assetData.Rows)
                                {
                                    //extract asset detail
                                    var assetID = AssetDataRowHelper.GetAssetID(assetRow);
                                    // The uniqueID of the asset is the key matched against the
                                    // components' parentID in the sorted view.
                                    var uniqueID = AssetDataRowHelper.GetUniqueID(assetRow);
                                    // These string fields are copied unchanged into every output
                                    // row for the asset's components.
                                    var assetName = assetRow.GetPropertyValue<string>("assetName");

                                    var segmentID = assetRow.GetPropertyValue<string>("segmentID");
                                    var zone = assetRow.GetPropertyValue<string>("zone");
                                    var assetClass = assetRow.GetPropertyValue<string>("assetClass");
                                    var assetSubClass = assetRow.GetPropertyValue<string>("assetSubClass");
                                    var assetType = assetRow.GetPropertyValue<string>("assetType");
                                    var assetSubType = assetRow.GetPropertyValue<string>("assetSubType");
                                    var financialClass = assetRow.GetPropertyValue<string>("financialClass");
                                    var financialSubClass = assetRow.GetPropertyValue<string>("financialSubClass");
                                    var budgetCode = assetRow.GetPropertyValue<string>("budgetCode");
                                    var costCentre = assetRow.GetPropertyValue<string>("costCentre");
                                    var projectCode = assetRow.GetPropertyValue<string>("projectCode");
                                    var depreciationnNumber = assetRow.GetPropertyValue<string>("depreciationNumber");
                                    var jobNumber = assetRow.GetPropertyValue<string>("jobNumber");

                                    //lookup components
                                    var components = taxationView.FindRows(uniqueID);

                                    //loop through the components
                                    foreach (DataRowView componentRow in components)
                                    {
                                        // Every row for this category carries the category's UI
                                        // display name instead of its identifier.
                                        var category = assetCategory.UIMetadata.DisplayName;
                                        // The calculator works from the period bounds and the raw
                                        // component row; components it marks invalid are skipped
                                        // before any row is written.
                                        var calculator = TaxationCalculator.Create(startDate, endDate, componentRow.Row);
                                        if (!calculator.IsValid)
                                        {
                                            continue;
                                        }

                                        // Check if the asset is disposed due to split.
                                        if (associationManager.IsDisposedDueToSplit(assetCategory.Identifier, uniqueID, null))
                                        {
                                            // The split test uses only the asset's uniqueID, so
                                            // when it is true every component of that asset is
                                            // skipped.
                                            continue;
                                        }

                                        // Component values are repeated on each output row so the
                                        // report can show them next to each figure.
                                        var componentName = componentRow.Row.GetPropertyValue<string>("componentName");
                                        var baseValue = componentRow.Row.GetPropertyValue<double>("baseValue");
                                        var effectiveLife = componentRow.Row.GetPropertyValue<int>("effectiveLife");
                                        var model = componentRow.Row.GetPropertyValue<string>("depreciationModel");
                                        var saleProceeds = componentRow.Row.GetPropertyValue<double>("saleProceeds");
                                        var effectiveDate = componentRow.Row.GetPropertyValue<DateTime>("effectiveDate");
                                        var writeOffDate = componentRow.Row.GetPropertyValue<DateTime>("writeOffDate");
                                        var compUniqueID = componentRow.Row.GetPropertyValue<string>("uniqueID");
                                        var residualPercentage = componentRow.Row.GetPropertyValue<double>("residualPercentage");
                                        var depreciableValue = componentRow.Row.GetPropertyValue<double>("depreciableValue");
                                        var taxationAcquisitionType =
                                            componentRow.Row.GetPropertyValue<string>(
                                                "taxationAcquisitionType");

                                        #region Getting Text of Taxation Report based on Variable Manager

                                        // These default labels go into the label column of the
                                        // rows; they change only when the report culture is "ca"
                                        // and a titled "Depreciation Report" culture entry exists.
                                        string NameReplacementValue = "Replacement Value";
                                        string NameAccumulatedDepreciation = "Accumulated Depreciation";
                                        string NameWrittenDownValue = "Written Down Value";
                                        string NameWriteOff = "Write-Off";
                                        string NameClosingBalance = "Closing Balance";
                                        string NameDepreciation = "Depreciation";
                                        string NameDepreciationExpense = "Depreciation Expense";
                                        // With no variable manager, the defaults above are used
                                        // unchanged.
                                        if (_variableManagerService != null)
                                        {
                                            var variableManagerReportCulture = new VariableManagerReportCulture(_variableManagerService);
                                            // Any culture other than "ca", including an empty one,
                                            // leaves the defaults unchanged.
                                            if (!string.IsNullOrEmpty(variableManagerReportCulture.ReportCulture) &&
                                                variableManagerReportCulture.ReportCulture == "ca")
                                            {
                                                var report = ReportCultureHelper.GetReportCultures("Depreciation Report", variableManagerReportCulture.ReportCulture);
                                                // A missing entry or one with an empty Title also
                                                // leaves the defaults unchanged.
                                                if (report != null && !string.IsNullOrEmpty(report.Title))
                                                {
                                                    // Each label is replaced from the matching culture
                                                    // field; note that the depreciation expense label
                                                    // comes from DepreciationWriteOffType.
                                                    NameReplacementValue = report.RV_TYPE;
                                                    NameAccumulatedDepreciation = report.ACC_DEP_TYPE;
                                                    NameWrittenDownValue = report.WDV_TYPE;
                                                    NameWriteOff = report.WriteOffType;
                                                    NameClosingBalance = report.ClosingBalanceType;
                                                    NameDepreciation = report.DepreciationType;
                                                    NameDepreciationExpense = report.DepreciationWriteOffType;
                                                }
                                            }
                                        }

                                        #endregion

                                        //serialize the results
                                        if (calculator.IsAddition)
                                        {
                                            // A component added during the period gets no opening
                                            // balances; its replacement value row is labelled
                                            // "Addition" and carries calculator.Addition.
                                            dataSet.Taxation.AddTaxationRow(category, componentName, assetID, model, baseValue,
                                                                            residualPercentage, depreciableValue, effectiveDate,
                                                                            effectiveLife, segmentID, compUniqueID, assetName,
                                                                            writeOffDate, saleProceeds, NameReplacementValue, "Addition", calculator.Addition,
                                                                            zone, assetClass, assetSubClass, financialClass,
                                                                            financialSubClass, assetType, assetSubType, budgetCode,
                                                                            projectCode,
                                                                            costCentre, depreciationnNumber, jobNumber, taxationAcquisitionType);


                                            // The accumulated depreciation for an addition is
                                            // Addition minus itself, so this row always holds 0;
                                            // for example, an Addition of 5000 gives 0.
                                            dataSet.Taxation.AddTaxationRow(category, componentName, assetID, model, baseValue,
                                                                            residualPercentage, depreciableValue, effectiveDate,
                                                                            effectiveLife, segmentID, compUniqueID, assetName,
                                                                            writeOffDate, saleProceeds, NameAccumulatedDepreciation, "Addition",
                                                                            calculator.Addition - calculator.Addition,
                                                                            zone, assetClass, assetSubClass, financialClass,
                                                                            financialSubClass, assetType, assetSubType, budgetCode,
                                                                            projectCode,
                                                                            costCentre, depreciationnNumber, jobNumber, taxationAcquisitionType);
                                        }
                                        else
                                        {
                                            // An existing component instead gets three opening
                                            // rows: replacement value, accumulated depreciation
                                            // and written down value, all with the fixed "Opening
                                            // Balance" type text.
                                            dataSet.Taxation.AddTaxationRow(category, componentName, assetID, model, baseValue,
                                                                            residualPercentage, depreciableValue, effectiveDate,
                                                                            effectiveLife, segmentID, compUniqueID, assetName,
                                                                            writeOffDate, saleProceeds, NameReplacementValue, "Opening Balance", calculator.OpeningRV,
                                                                            zone, assetClass, assetSubClass, financialClass,
                                                                            financialSubClass, assetType, assetSubType, budgetCode,
                                                                            projectCode,
                                                                            costCentre, depreciationnNumber, jobNumber, taxationAcquisitionType);


                                            // Accumulated depreciation is derived as OpeningRV
                                            // minus OpeningWDV; for example, 10000 minus 6000
                                            // gives 4000.
                                            dataSet.Taxation.AddTaxationRow(category, componentName, assetID, model, baseValue,
                                                                            residualPercentage, depreciableValue, effectiveDate,
                                                                            effectiveLife, segmentID, compUniqueID, assetName,
                                                                            writeOffDate, saleProceeds, NameAccumulatedDepreciation, "Opening Balance",
                                                                            calculator.OpeningRV - calculator.OpeningWDV,
                                                                            zone, assetClass, assetSubClass, financialClass,
                                                                            financialSubClass, assetType, assetSubType, budgetCode,
                                                                            projectCode,
                                                                            costCentre, depreciationnNumber, jobNumber, taxationAcquisitionType);


                                            // The written down value row carries OpeningWDV
                                            // directly, so the three opening rows satisfy RV =
                                            // accumulated depreciation + WDV.
                                            dataSet.Taxation.AddTaxationRow(category, componentName, assetID, model, baseValue,
                                                                            residualPercentage, depreciableValue, effectiveDate,
                                                                            effectiveLife, segmentID, compUniqueID, assetName,
                                                                            writeOffDate,
                                                                            saleProceeds, NameWrittenDownValue, "Opening Balance", calculator.OpeningWDV,
                                                                            zone, assetClass, assetSubClass, financialClass,
                                                                            financialSubClass, assetType, assetSubType, budgetCode,
                                                                            projectCode,
                                                                            costCentre, depreciationnNumber, jobNumber, taxationAcquisitionType);
                                        }

                                        // A write-off replaces the closing balance rows. The rows
                                        // written per component are therefore 6 for an addition
                                        // written off, 7 for an addition kept or an existing
                                        // component written off, and 8 for an existing component
                                        // kept, each including the profit/loss row.
                                        if (calculator.IsWriteOff)
                                        {
                                            // The base is OpeningRV when positive, otherwise
                                            // Addition, which covers a component added and written
                                            // off in the same period; for example, OpeningRV 0 and
                                            // Addition 8000 give 8000.
                                            dataSet.Taxation.AddTaxationRow(category, componentName, assetID, model, baseValue,
                                                                            residualPercentage, depreciableValue, effectiveDate,
                                                                            effectiveLife, segmentID, compUniqueID, assetName, writeOffDate,
                                                                            saleProceeds, NameReplacementValue, NameWriteOff,
                                                                            calculator.OpeningRV > 0 ? calculator.OpeningRV : calculator.Addition,
                                                                            zone, assetClass, assetSubClass, financialClass,
                                                                            financialSubClass, assetType, assetSubType, budgetCode,
                                                                            projectCode,
                                                                            costCentre, depreciationnNumber, jobNumber, taxationAcquisitionType);


                                            // Accumulated depreciation at write-off is that same
                                            // base minus calculator.WriteOff; for example, 8000
                                            // minus 3000 gives 5000.
                                            dataSet.Taxation.AddTaxationRow(category, componentName, assetID, model, baseValue,
                                                                            residualPercentage, depreciableValue, effectiveDate,
                                                                            effectiveLife, segmentID, compUniqueID, assetName, writeOffDate,
                                                                            saleProceeds, NameAccumulatedDepreciation, NameWriteOff,
                                                                            (calculator.OpeningRV > 0 ? calculator.OpeningRV : calculator.Addition) -
                                                                            calculator.WriteOff,
                                                                            zone, assetClass, assetSubClass, financialClass,
                                                                            financialSubClass, assetType, assetSubType, budgetCode,
                                                                            projectCode,
                                                                            costCentre, depreciationnNumber, jobNumber, taxationAcquisitionType);

                                            // The depreciation expense up to write-off comes from
                                            // DepreciationWriteOff, not from Depreciation.
                                            dataSet.Taxation.AddTaxationRow(category, componentName, assetID, model, baseValue,
                                                                            residualPercentage, depreciableValue, effectiveDate,
                                                                            effectiveLife, segmentID, compUniqueID, assetName, writeOffDate,
                                                                            saleProceeds, NameAccumulatedDepreciation, NameDepreciationExpense,
                                                                            calculator.DepreciationWriteOff,
                                                                            zone, assetClass, assetSubClass, financialClass,
                                                                            financialSubClass, assetType, assetSubType, budgetCode,
                                                                            projectCode,
                                                                            costCentre, depreciationnNumber, jobNumber, taxationAcquisitionType);
                                        }
                                        else
                                        {
                                            // A component still held at the period end gets
                                            // closing replacement value, accumulated depreciation
                                            // and written down value rows, then its depreciation
                                            // for the period.
                                            dataSet.Taxation.AddTaxationRow(category, componentName, assetID, model, baseValue,
                                                                            residualPercentage, depreciableValue, effectiveDate,
                                                                            effectiveLife, segmentID, compUniqueID, assetName, writeOffDate,
                                                                            saleProceeds, NameReplacementValue, NameClosingBalance, calculator.ClosingRV,
                                                                            zone, assetClass, assetSubClass, financialClass,
                                                                            financialSubClass, assetType, assetSubType, budgetCode,
                                                                            projectCode,
                                                                            costCentre, depreciationnNumber, jobNumber, taxationAcquisitionType);


                                            // Derived the same way as the opening figure, for
                                            // example ClosingRV 10000 minus ClosingWDV 5500 gives
                                            // 4500.
                                            dataSet.Taxation.AddTaxationRow(category, componentName, assetID, model, baseValue,
                                                                            residualPercentage, depreciableValue, effectiveDate,
                                                                            effectiveLife, segmentID, compUniqueID, assetName, writeOffDate,
                                                                            saleProceeds, NameAccumulatedDepreciation, NameClosingBalance,
                                                                            calculator.ClosingRV - calculator.ClosingWDV,
                                                                            zone, assetClass, assetSubClass, financialClass,
                                                                            financialSubClass, assetType, assetSubType, budgetCode,
                                                                            projectCode,
                                                                            costCentre, depreciationnNumber, jobNumber, taxationAcquisitionType);

                                            dataSet.Taxation.AddTaxationRow(category, componentName, assetID, model, baseValue,
                                                                            residualPercentage, depreciableValue, effectiveDate,
                                                                            effectiveLife, segmentID, compUniqueID, assetName, writeOffDate,
                                                                            saleProceeds, NameWrittenDownValue, NameClosingBalance, calculator.ClosingWDV,
                                                                            zone, assetClass, assetSubClass, financialClass,
                                                                            financialSubClass, assetType, assetSubType, budgetCode,
                                                                            projectCode,
                                                                            costCentre, depreciationnNumber, jobNumber, taxationAcquisitionType);

                                            // This row takes the accumulated depreciation label
                                            // but the depreciation label as its type, and carries
                                            // calculator.Depreciation.
                                            dataSet.Taxation.AddTaxationRow(category, componentName, assetID, model, baseValue,
                                                                            residualPercentage, depreciableValue, effectiveDate,
                                                                            effectiveLife, segmentID, compUniqueID, assetName, writeOffDate,
                                                                            saleProceeds, NameAccumulatedDepreciation, NameDepreciation,
                                                                            calculator.Depreciation,
                                                                            zone, assetClass, assetSubClass, financialClass,
                                                                            financialSubClass, assetType, assetSubType, budgetCode,
                                                                            projectCode,
                                                                            costCentre, depreciationnNumber, jobNumber, taxationAcquisitionType);
                                        }

                                        // The profit/loss row is written for every component that
                                        // got this far, whether it was written off or not. It is
                                        // built by CreateRow from the component row and the asset
                                        // identity fields, not through the long AddTaxationRow
                                        // overload.
                                        var profitLossRow = dataSet.Taxation.CreateRow(dataSet, componentRow.Row, assetID, category, assetName, segmentID);
                                        // The type text is fixed and is not taken from the culture
                                        // labels above.
                                        profitLossRow.ValueType = "Profit/Loss";
                                        profitLossRow.Value = calculator.ProfitLoss;
                                        dataSet.Taxation.AddTaxationRow(profitLossRow);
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
