/*
 * Builds asset movement translators, but only for financial reconciliation calculators. Any other
 * type, including a null calculator, for which the `is` test is false, gets null, so callers must
 * check the result before calling Translate. A null data set throws from the constructor, after
 * the fields have already been assigned, so no usable factory exists in that case.
 */
using System;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.AssetMovement
{
    public class AssetMovementTranslatorFactory: ICalculatorTransferFactory
    {
        private readonly AssetMovementDataSet _data;
        private readonly ValuationComponentDescriptor _component;

        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly FinancialReportsAsset _asset;

        public AssetMovementTranslatorFactory(AssetMovementDataSet data, ValuationComponentDescriptor component, IAssetCategoryMetadata assetCategoryMetadata, FinancialReportsAsset asset)
        {
            _data = data;
            _component = component;
            _assetCategoryMetadata = assetCategoryMetadata;
            _asset = asset;
            if(data == null)
            {
                throw new ArgumentNullException("data", "dataset is null");
            }
        }


        public ITranslator Create(ICalculator calculator)
        {
            if (calculator is FinancialReconciliationCalculator)
                return new AssetMovementAFRCalculatorTranslator(_assetCategoryMetadata, calculator as FinancialReconciliationCalculator, _data, _asset, _component);
            return null;
        }
    }
}
