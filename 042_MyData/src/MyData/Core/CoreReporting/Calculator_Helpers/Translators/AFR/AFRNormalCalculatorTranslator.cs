/*
 * Turns the results of one FinancialReconciliationCalculator for one asset component into
 * reconciliation rows using the base class helpers. The constructor only stores its five
 * arguments. All the work happens in Translate, which reads the calculator's flags and amounts and
 * appends rows to the data set passed in.
 */
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssetRegister;
using MyData.Components.Reporting.SSAS.AFR;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.AFR
{
    public class AFRNormalCalculatorTranslator : AFRBaseTranslator
    {

        /// <summary>
        /// Rows are appended to this data set and nothing in this class clears it, so calling
        /// Translate twice repeats every add call.
        /// </summary>
        private readonly FinancialReconciliationDataSet _dataSet;
        private readonly FinancialReconciliationCalculator _calculator;
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly ValuationComponentDescriptor _component;
        private readonly FinancialReportsAsset _asset;

        public AFRNormalCalculatorTranslator(FinancialReconciliationDataSet dataSet
            , FinancialReconciliationCalculator calculator
            , IAssetCategoryMetadata assetCategoryMetadata
            , ValuationComponentDescriptor component
            , FinancialReportsAsset asset)
        {
            _dataSet = dataSet;
            _calculator = calculator;
            _assetCategoryMetadata = assetCategoryMetadata;
            _component = component;
            _asset = asset;
        }

        public override void Translate()
        {
            // An invalid calculator yields no rows at all, not even zero-valued ones.
            if (!_calculator.IsValid)
            {
                return;
            }

            // Fetched once and passed to every helper, so all rows for this component carry the
            // same register fields.
            var componentData = _asset.GetComponentData(_component);
            // Every row this translator writes is tagged with this subsubtype.
            var subsubtype = "Standard";

            // Acquired Addition or Opening Balance
            if (_calculator.IsAcquired)
            {
                // The group constructor is given RV, WDV, AccDep in that order, while the helpers
                // read RV, AccDep, WDV; keep this argument order when building new groups.
                FinancialReconciliationGroupValues Acquired = new FinancialReconciliationGroupValues(_calculator.AcquiredRV, _calculator.AcquiredWDV, _calculator.AcquiredAccDep);
                AddAcquiredRows(_assetCategoryMetadata, Acquired, _dataSet, _asset, _component, componentData, subsubtype);
            }
            else
            {
                FinancialReconciliationGroupValues OpeningBalance = new FinancialReconciliationGroupValues(_calculator.OpeningRV, _calculator.OpeningWDV, _calculator.OpeningAccDep);
                AddOpeningRows(_assetCategoryMetadata, OpeningBalance, _dataSet, _asset, _component, componentData, subsubtype);
            }

            // Disposal or Closing Balance
            if (_calculator.IsDisposed)
            {
                FinancialReconciliationGroupValues Disposed = new FinancialReconciliationGroupValues(_calculator.DisposedRV, _calculator.DisposedWDV, _calculator.DisposedAccDep);
                AddDisposedRows(_assetCategoryMetadata, Disposed, _dataSet, _asset, _component, componentData, subsubtype);
            }
            else
            {
                FinancialReconciliationGroupValues Close1 = new FinancialReconciliationGroupValues(_calculator.Closing1RV, _calculator.Closing1WDV, _calculator.Closing1AccDep);
                FinancialReconciliationGroupValues Close2 = new FinancialReconciliationGroupValues(_calculator.Closing2RV, _calculator.Closing2WDV, _calculator.Closing2AccDep);
                AddClose1Close2Rows(_assetCategoryMetadata, Close1, Close2, _dataSet, _asset, _component, componentData, subsubtype);
            }

            // Adjustments
            FinancialReconciliationGroupValues Adjustments = new FinancialReconciliationGroupValues(_calculator.AdjustmentRV, _calculator.AdjustmentWDV, _calculator.AdjustmentAccDep);
            // Always called; the helper itself skips amounts that round to zero.
            AddAdjustmentsRows(_assetCategoryMetadata, Adjustments, _dataSet, _asset, _component, componentData, subsubtype);

            // Depreciation Expense
            DepreciationExpRow(_assetCategoryMetadata, _calculator.DepreciationExp, _dataSet, _asset, _component, componentData, subsubtype);

            // WIP, CapEx and Fair Value as Reference Value
            AddOtherGroupValuesRows(_assetCategoryMetadata, _calculator.WIP, _calculator.CapEx, _calculator.FairValue, _dataSet, _asset, _component, componentData, subsubtype);
            // The check uses the WDV amount alone, compared exactly without rounding, so WDV 0
            // with AccDep 100 writes no impairment rows. A valid component that is neither
            // acquired nor disposed and has no adjustments or impairments gets 3 + 6 + 1 + 3 = 13
            // rows.
            if (_calculator.ImpairmentsWDV != 0)
            {
                AddImpairmentRows(_assetCategoryMetadata, _calculator.ImpairmentsWDV, _calculator.ImpairmentsAccDep, _dataSet, _asset, _component, componentData, subsubtype);
            }
        }
    
    }

}
