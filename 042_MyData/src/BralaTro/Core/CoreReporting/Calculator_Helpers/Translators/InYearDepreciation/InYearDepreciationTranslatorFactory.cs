/*
 * Chooses a depreciation translator for a given calculator, based on the calculator's runtime
 * type. The report data set, component, category metadata and asset are fixed when the factory is
 * built. Create is then called once per calculator and shares them with every translator it
 * returns. A financial reconciliation calculator gets an InYearDepreciationTranslator. A treatment
 * calculator gets null, and any other type throws.
 */
using System;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Calculator_Helpers.Treatment;
using MyData.Core.CoreReporting.Data;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.InYearDepreciation
{
    public class InYearDepreciationTranslatorFactory : ICalculatorTransferFactory
    {
        private readonly InYearDepreciationDataSet _dataSet;
        private readonly ValuationComponentDescriptor _component;
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly FinancialReportsAsset _asset;

        public InYearDepreciationTranslatorFactory(InYearDepreciationDataSet data, ValuationComponentDescriptor component, IAssetCategoryMetadata assetCategoryMetadata, FinancialReportsAsset asset)
        {
            // Only the data set is checked. The component, metadata and asset may be null here and
            // are passed on unchanged.
            if (data == null)
            {
                throw new ArgumentException("In Year Depreciation report data set is null", "data");
            }

            _dataSet = data;
            _component = component;
            _assetCategoryMetadata = assetCategoryMetadata;
            _asset = asset;
        }

        public ITranslator Create(ICalculator calculator)
        {
            if (calculator == null)
            {
                throw new ArgumentException("Calculator is null.", "calculator");
            }

            if (calculator is FinancialReconciliationCalculator)
            {
                return new InYearDepreciationTranslator(_dataSet, calculator as FinancialReconciliationCalculator,
                    _assetCategoryMetadata, _component, _asset);
            }

            // Returning null here means callers must check the result before calling Translate on
            // it.
            if (calculator is FinancialReconciliationTreatmentCalculator)
            {
                return null;
            }

            throw new NotSupportedException(
                "Provided calculator is not supported as it does not involve Depreciation expense calculations.");
        }
    }
}
