/*
 * Writes one asset movement row for a valid financial reconciliation calculator. The row combines
 * asset and component identity fields with opening, first closing and second closing RV and WDV
 * figures, plus in-year capex. AccDep values are not copied. The row is created from the table,
 * filled in, and only becomes part of the table when it is added at the end. An invalid calculator
 * adds no row.
 */
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;


namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.AssetMovement
{
    public class AssetMovementAFRCalculatorTranslator : ITranslator
    {
        private readonly IAssetCategoryMetadata _assetCategory;
        private readonly FinancialReconciliationCalculator _calculator;
        private readonly AssetMovementDataSet _dataSet;
        private readonly FinancialReportsAsset _asset;
        private readonly ValuationComponentDescriptor _component;
        public AssetMovementAFRCalculatorTranslator(IAssetCategoryMetadata assetCategory, FinancialReconciliationCalculator calculator, AssetMovementDataSet dataSet, FinancialReportsAsset asset, ValuationComponentDescriptor component)
        {
            _assetCategory = assetCategory;
            _calculator = calculator;
            _dataSet = dataSet;
            _asset = asset;
            _component = component;
          
        }
        public void Translate()
        {
            if (!_calculator.IsValid)
                return;
            // Supplies the FAR number and recognition type, which are stored per component and not
            // per asset.
            ComponentData componentData = _asset.GetComponentData(_component);

            AssetMovementDataSet.AssetMovementRow row;

            // NewAssetMovementRow only creates a detached row with the table's schema. If the add
            // at the end is skipped, the row is lost.
            row = _dataSet.AssetMovement.NewAssetMovementRow();

            row.CategoryName = _assetCategory.UIMetadata.DisplayName;
            row.ComponentName = _component.Description;
            row.AssetId = _asset.AssetID;
            row.AssetName = _asset.AssetName;
            row.AssetZone = _asset.Zone;
            row.AssetClass = _asset.AssetClass;
            row.FinancialClass = _asset.FinancialClass;
            row.FinancialSubClass = _asset.FinancialSubClass;
            row.CostCode = _asset.GLNumber_CostCode_BudgetCode;
            row.FarNumber = componentData.FarNumber;
            row.RecognitionType = componentData.RecognitionType;
            // Close1 and Close2 hold the calculator's two closing figures, so the report can show
            // the balance both before and after the change between them.
            row.OpenRv = _calculator.OpeningRV;
            row.OpenWdv = _calculator.OpeningWDV;

            row.Close1RV = _calculator.Closing1RV;
            row.Close1Wdv = _calculator.Closing1WDV;

            row.Close2RV = _calculator.Closing2RV;
            row.Close2Wdv = _calculator.Closing2WDV;

            row.InYearCapex = _calculator.CapEx;

            // Each call adds another row. Translating the same calculator twice produces duplicate
            // rows.
            _dataSet.AssetMovement.AddAssetMovementRow(row);
        }
    }
}
