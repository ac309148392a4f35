/*
 * Chooses the AFR translator that matches the runtime type of a calculator, giving each translator
 * the same data set, component, category metadata and asset. The data set is checked for null when
 * the factory is built. The other arguments are stored without checks. Create tests the types in a
 * fixed order and the first match wins. A null calculator raises ArgumentException, and a type not
 * matched raises NotSupportedException, so this factory never returns null.
 */
using System;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Financials;
using MyData.Components.Reporting.SSAS.AFR;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Calculator_Helpers.Split_Merge;
using MyData.Core.CoreReporting.Calculator_Helpers.Treatment;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.AFR
{
    public class AFRTranslatorFactory : ICalculatorTransferFactory
    {

        private readonly FinancialReconciliationDataSet _dataSet;
        private readonly ValuationComponentDescriptor _component;

        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly FinancialReportsAsset _asset;

        public AFRTranslatorFactory(FinancialReconciliationDataSet data, ValuationComponentDescriptor component, IAssetCategoryMetadata assetCategoryMetadata, FinancialReportsAsset asset)
        {

            if (data == null)
            {
                throw new ArgumentNullException("AFR report data set is null", "data");
            }
            _dataSet = data;

            _component = component;

            _assetCategoryMetadata = assetCategoryMetadata;
            _asset = asset;
        }
       

        /// <summary>
        /// The split/merge type is tested first, then the valid normal calculator, then the
        /// treatment calculator. A calculator that matches more than one test is always given the
        /// earliest translator.
        /// </summary>
        public ITranslator Create(ICalculator calculator)
        {
            if (calculator == null)
            {
                throw new ArgumentException("Calculator is null.", "calculator");
            }
            if (calculator is FinancialReconciliationSplitMergeCalculator)
                return new AFRSplitMergeCalculatorTranslator(_dataSet, calculator as FinancialReconciliationSplitMergeCalculator, _assetCategoryMetadata, _component, _asset);
            if (calculator is FinancialReconciliationCalculator.ValidCalculator)
                return new AFRNormalCalculatorTranslator(_dataSet, calculator as FinancialReconciliationCalculator.ValidCalculator, _assetCategoryMetadata, _component, _asset);
            if (calculator is FinancialReconciliationTreatmentCalculator)
                return new AFRTreatmentCalculatorTranslator(_dataSet, calculator as FinancialReconciliationTreatmentCalculator, _assetCategoryMetadata, _component, _asset);
            // Unlike the asset movement and Namf factories, which return null, this factory throws
            // for an unknown calculator type.
            throw new NotSupportedException("Provided calculator is not supported");
        }
    }
}
