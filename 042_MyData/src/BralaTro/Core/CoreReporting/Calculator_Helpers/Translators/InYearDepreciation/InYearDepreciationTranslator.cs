/*
 * Turns one financial reconciliation calculator's results for a single asset component into
 * in-year depreciation report rows. The constructor only stores the data set, the calculator, the
 * category metadata, the component and the asset. Translate then reads the component's data from
 * the asset and the calculator's per-month depreciation figures. It passes both, with the stored
 * references, to the inherited AddDeprExpRows.
 */
using MyData.Core.CoreReporting.Data;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.InYearDepreciation
{
    public class InYearDepreciationTranslator : InYearDepreciationBaseTranslator
    {
        private readonly InYearDepreciationDataSet _dataSet;
        private readonly FinancialReconciliationCalculator _calculator;
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly ValuationComponentDescriptor _component;
        private readonly FinancialReportsAsset _asset;

        public InYearDepreciationTranslator(InYearDepreciationDataSet dataSet, FinancialReconciliationCalculator calculator, IAssetCategoryMetadata assetCategoryMetadata,
            ValuationComponentDescriptor component, FinancialReportsAsset asset)
        {
            _dataSet = dataSet;
            _calculator = calculator;
            _assetCategoryMetadata = assetCategoryMetadata;
            _component = component;
            _asset = asset;
        }

        public override void Translate()
        {
            // An invalid calculator adds nothing to the data set, so the report simply has no rows
            // for this component.
            if (!_calculator.IsValid)
                return;
            var componentData = _asset.GetComponentData(_component);
            var allMonthDepreciationExp = _calculator.AllMonthDepreciationExp;
            AddDeprExpRows(_assetCategoryMetadata, allMonthDepreciationExp, _dataSet, _asset, _component, componentData);
        }
    }
}
