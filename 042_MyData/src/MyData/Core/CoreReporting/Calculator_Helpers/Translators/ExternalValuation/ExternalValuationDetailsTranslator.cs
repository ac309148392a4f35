/*
 * Adds one line to the external valuation details report for a single asset component. It follows
 * the same steps as the reconciliation details translator: skip an invalid calculator, build the
 * display name, and evaluate the asset row to the calculator's end date over a short-lived
 * connection. It then gathers component, calculated and extra asset data. It also reads the
 * component's external valuation figures from the asset and appends them after the audit comments
 * in the same row. That row goes into the ReconciledDetails table of
 * ExternalValuationDetailsDataSet, not into the reconciliation data set.
 */
using System;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Calculator_Helpers.Translators.InYearDepreciation;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.ExternalValuation
{
    public class ExternalValuationDetailsTranslator : InYearDepreciationBaseTranslator
    {
        private readonly ExternalValuationDetailsDataSet _dataSet;
        private readonly FinancialReconciliationCalculator.ValidCalculator _calculator;
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly ValuationComponentDescriptor _component;
        private readonly FinancialReportsAsset _asset;
        private readonly IDatabaseService _databaseService;


        /// <summary>
        /// Throws only for a missing data set; calculator, metadata, component, asset and database
        /// service are used without checks in Translate, so they must all be set.
        /// </summary>
        public ExternalValuationDetailsTranslator(ExternalValuationDetailsDataSet dataSet, FinancialReconciliationCalculator.ValidCalculator calculator, IAssetCategoryMetadata assetCategoryMetadata, ValuationComponentDescriptor component, FinancialReportsAsset asset, IDatabaseService databaseService)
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
            // For an invalid calculator no asset or component data is read and no row is added.
            if (!_calculator.IsValid)
            {
                return;
            }

            // Produces the "DisplayName - Description" label, the same format the reconciliation
            // details report uses.
            string assetName = string.Format(
                "{0} - {1}",
                _assetCategoryMetadata.UIMetadata.DisplayName,
                _component.Description);

            // Component data is read before the asset row is evaluated to the end date.
            var componentData = _asset.GetComponentData(_component);

            // The connection is opened only for the evaluation and disposed straight after it.
            using (var connection = _databaseService.CreateConnection())
            {
                // Runs before the calculated, extra and external valuation data are fetched, so
                // all three are read after the asset row has been evaluated to this date.
                AssetDataRowHelper.EvaluateTo(_asset.AssetRow, _assetCategoryMetadata, _calculator.endDate, connection);
            }

            var calculatedComponentData = _asset.GetCalculatedComponentData(_component);
            var extraRowData = _asset.GetAssetExtraDataForDetailsReport();
            // External valuation figures for this component; they fill the columns that follow
            // AuditComments.
            var externalValData = _asset.ExternalValuationDetailsReport(_component);

            // Positional arguments must match the typed table's generated column order exactly.
            // The first 46 values mirror the reconciliation details row, and the 13 external
            // valuation values follow. Same-typed neighbours such as the RV and WDV figures would
            // still compile if swapped, so reorder them only together with the table definition.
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
                                                                    _asset.AuditComments,
                                                                    externalValData.FACategory,
                                                                    externalValData.FAValRecordID,
                                                                    externalValData.FAComponentID,
                                                                    externalValData.FAValComponentName,
                                                                    externalValData.FACompName,
                                                                    externalValData.FAValCompType,
                                                                    externalValData.FAExtValPattern,
                                                                    externalValData.FAExtValPatternIndex,
                                                                    externalValData.FAExtOCI,
                                                                    externalValData.FAExtUL,
                                                                    externalValData.FAExtURR,
                                                                    externalValData.FAExtRV,
                                                                    externalValData.FAExtWDV
                                                                    );
        }
    }
}
