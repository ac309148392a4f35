/*
 * Adds one line to the financial reconciliation details report for a single asset component, using
 * the closing figures of a valid reconciliation calculator. Translate builds a display name and
 * reads the component data. It then evaluates the asset row to the calculator's end date over a
 * short-lived database connection. After that it reads the calculated component data and extra
 * asset data and writes everything, together with the calculator's values, as one
 * ReconciledDetails row. An invalid calculator produces no row.
 */
using System;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Calculator_Helpers.Translators.InYearDepreciation;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.AFR
{
    public class AFRDetailsTranslator : InYearDepreciationBaseTranslator
    {
        private readonly ReconciledDetailsDataSet _dataSet;
        private readonly FinancialReconciliationCalculator.ValidCalculator _calculator;
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly ValuationComponentDescriptor _component;
        private readonly FinancialReportsAsset _asset;
        private readonly IDatabaseService _databaseService;

        /// <summary>
        /// Only the data set is checked for null; the other arguments are stored as given and first
        /// used in Translate.
        /// </summary>
        public AFRDetailsTranslator(ReconciledDetailsDataSet dataSet, FinancialReconciliationCalculator.ValidCalculator calculator, IAssetCategoryMetadata assetCategoryMetadata,  ValuationComponentDescriptor component, FinancialReportsAsset asset, IDatabaseService databaseService)
        {
            if (dataSet == null)
            {
                throw new ArgumentNullException("dataSet");
            }
            _dataSet = dataSet;
            _calculator = calculator;
            _assetCategoryMetadata = assetCategoryMetadata;
            _component = component;
            _asset = asset;
            _databaseService = databaseService;
        }

        public override void Translate()
        {
            // An invalid calculator adds nothing, so the report simply has no line for this
            // component.
            if (!_calculator.IsValid)
            {
                return;
            }

            // Joins category display name and component description; for example, Roads and Seal
            // Layer give "Roads - Seal Layer".
            string assetName = string.Format(
                "{0} - {1}",
                _assetCategoryMetadata.UIMetadata.DisplayName,
                _component.Description);

            var componentData = _asset.GetComponentData(_component);

            // The connection exists only for the evaluation and is disposed before the row is
            // written.
            using (var connection = _databaseService.CreateConnection())
            {
                // Runs before the calculated component data and extra data are fetched, so those
                // are read after the asset row has been evaluated to the end date; moving them
                // above this step would read the row before evaluation.
                AssetDataRowHelper.EvaluateTo(_asset.AssetRow, _assetCategoryMetadata, _calculator.endDate, connection);
            }

            var calculatedComponentData = _asset.GetCalculatedComponentData(_component);
            var extraRowData = _asset.GetAssetExtraDataForDetailsReport();

            // Arguments are positional and must follow the column order of the typed table's
            // AddReconciledDetailsRow. Many neighbouring arguments share a type, so swapping two
            // would still compile but put values in the wrong columns. Closing 1 figures,
            // depreciation expense and closing 2 figures come from the calculator; the rest come
            // from the asset, its component data and its extra data.
            _dataSet.ReconciledDetails.AddReconciledDetailsRow(componentData.FarNumber,
                                                                    _asset.AssetID, assetName,
                                                                    _asset.FinancialClass,
                                                                    _asset.FinancialSubClass,
                                                                    componentData.FaClass,
                                                                    componentData.FaSubClass,
                                                                    _calculator.Closing1RV,
                                                                    _calculator.Closing1AccDep,
                                                                    _calculator.Closing1WDV,
                                                                    _calculator.ClosingOneResidualValue,
                                                                    _calculator.DepreciationExp,
                                                                    _calculator.Closing2RV,
                                                                    _calculator.Closing2AccDep,
                                                                    _calculator.Closing2WDV,
                                                                    _calculator.ClosingTwoResidualValue,
                                                                    calculatedComponentData.ConsumptionRate,
                                                                    calculatedComponentData.UsefulLife,
                                                                    calculatedComponentData.RUL,
                                                                    calculatedComponentData.Measure,
                                                                    calculatedComponentData.UnitType,
                                                                    componentData.URR,
                                                                    calculatedComponentData.SPI,
                                                                    componentData.ValuationMatrix,
                                                                    calculatedComponentData.Age,
                                                                    componentData.DateofRecognition,
                                                                    componentData.ValuationDate,
                                                                    componentData.RecognitionType,
                                                                    _asset.AssetName,
                                                                    extraRowData.SegmentName, extraRowData.Suburb,
                                                                    extraRowData.Locality, _asset.AssetClass,
                                                                    _asset.AssetSubClass,
                                                                    _asset.AssetType, _asset.AssetSubType,
                                                                    _asset.CostCentre,
                                                                    _asset.GLNumber_CostCode_BudgetCode,
                                                                    _asset.JobNumber, _asset.ProjectCode,
                                                                    _asset.DepreciationNumber,
                                                                    extraRowData.FairValueClass,
                                                                    extraRowData.AssetFairValueHierarchy,
                                                                    extraRowData.AssetValuationMethod,
                                                                    componentData.FairValue,
                                                                    _asset.AuditComments
                                                                    );
        }
    }
}
