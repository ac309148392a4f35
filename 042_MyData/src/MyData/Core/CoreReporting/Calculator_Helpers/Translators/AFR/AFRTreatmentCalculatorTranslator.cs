/*
 * Turns a treatment calculator's results for one asset component into AFR financial reconciliation
 * rows. Every row is labelled "In Year Treatment", so treatment movements stay separate from the
 * "Standard" rows written by the other AFR translators. Acquisition and disposal groups are
 * written only when their flags are set, while the adjustment group is always written for a valid
 * calculator. No opening, closing, depreciation or impairment rows come from this translator. An
 * invalid calculator writes nothing.
 */
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Financials;
using MyData.Components.Reporting.SSAS.AFR;
using MyData.Core.CoreReporting.Calculator_Helpers.Treatment;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.AFR
{
    public class AFRTreatmentCalculatorTranslator : AFRBaseTranslator
    {
        private readonly FinancialReconciliationDataSet _dataSet;
        private readonly FinancialReconciliationTreatmentCalculator _calculator;
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly ValuationComponentDescriptor _component;
        private readonly FinancialReportsAsset _asset;

        public AFRTreatmentCalculatorTranslator(FinancialReconciliationDataSet dataSet, FinancialReconciliationTreatmentCalculator calculator, IAssetCategoryMetadata assetCategoryMetadata, ValuationComponentDescriptor component, FinancialReportsAsset asset)
        {
            _dataSet = dataSet;
            _calculator = calculator;
            _assetCategoryMetadata = assetCategoryMetadata;
            _component = component;
            _asset = asset;
         

        }
        public override void Translate()
        {
            if (!_calculator.IsValid)
                return;

            ComponentData componentData = _asset.GetComponentData(_component);

            // One label is shared by all three groups, so the report can total every treatment
            // effect under a single subtype.
            string subsubtype = "In Year Treatment";

            FinancialReconciliationGroupValues groupValues;


            // Acquisition and disposal are checked separately, so a treatment that is both
            // acquired and disposed writes both groups.
            if (_calculator.IsAcquired)
            {
                groupValues = new FinancialReconciliationGroupValues(_calculator.AcquiredRV, _calculator.AcquiredWDV, _calculator.AcquiredAccDep);
                AddAcquiredRows(_assetCategoryMetadata, groupValues, _dataSet, _asset, _component, componentData, subsubtype);
            }
            if (_calculator.IsDisposed)
            {
                groupValues = new FinancialReconciliationGroupValues(_calculator.DisposedRV, _calculator.DisposedWDV, _calculator.DisposedAccDep);
                AddDisposedRows(_assetCategoryMetadata, groupValues, _dataSet, _asset, _component, componentData, subsubtype);
            }

            // The groupValues variable is reused here. Adjustments are written on every valid call
            // even when neither flag is set.
            groupValues = new FinancialReconciliationGroupValues(_calculator.AdjustmentRV, _calculator.AdjustmentWDV, _calculator.AdjustmentAccDep);
            AddAdjustmentsRows(_assetCategoryMetadata, groupValues, _dataSet, _asset, _component, componentData, subsubtype);

        }
    }
}
