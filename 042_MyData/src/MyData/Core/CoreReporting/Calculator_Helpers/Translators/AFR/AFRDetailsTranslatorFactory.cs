/*
 * Creates a details translator per calculator for one asset component, giving each the same report
 * data set, category metadata, asset and database service. Only
 * FinancialReconciliationCalculator.ValidCalculator instances get a translator; any other
 * calculator type yields null, which callers must allow for, and a null calculator throws
 * ArgumentException.
 */
using System;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.AFR
{
    public class AFRDetailsTranslatorFactory: ICalculatorTransferFactory
    {
        private readonly ReconciledDetailsDataSet _dataSet;
        private readonly ValuationComponentDescriptor _component;
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly FinancialReportsAsset _asset;
        private readonly IDatabaseService _databaseService;

        public AFRDetailsTranslatorFactory(ReconciledDetailsDataSet data, ValuationComponentDescriptor component, IAssetCategoryMetadata assetCategoryMetadata, FinancialReportsAsset asset, IDatabaseService databaseService)
        {
            // Rejects a missing data set when the factory is built, instead of later when a
            // translator tries to write to it.
            if (data == null)
            {
                throw new ArgumentException("Financial Reconcilation Details report data set is null", "data");
            }
            _dataSet = data;
            _component = component;
            _assetCategoryMetadata = assetCategoryMetadata;
            _asset = asset;
            _databaseService = databaseService;
        }

        public ITranslator Create(ICalculator calculator)
        {
            if (calculator == null)
            {
                throw new ArgumentException("Calculator is null.", "calculator");
            }

            if (calculator is FinancialReconciliationCalculator.ValidCalculator)
            {
                // The as-cast cannot give null here, because the type test above has already
                // passed.
                return new AFRDetailsTranslator(_dataSet, calculator as FinancialReconciliationCalculator.ValidCalculator, _assetCategoryMetadata, _component, _asset, _databaseService);
            }
            return null;
        }
    }
}
