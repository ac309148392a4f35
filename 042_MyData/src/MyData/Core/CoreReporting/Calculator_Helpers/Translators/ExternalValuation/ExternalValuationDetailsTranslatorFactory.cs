/*
 * Builds external valuation details translators for one asset component, sharing one report data
 * set, category metadata, asset and database service across every translator it creates. Create
 * accepts only FinancialReconciliationCalculator.ValidCalculator, returns null for any other
 * calculator type and throws ArgumentException when given no calculator.
 */
using System;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.ExternalValuation
{
    public class ExternalValuationDetailsTranslatorFactory : ICalculatorTransferFactory
    {
        private readonly ExternalValuationDetailsDataSet _dataSet;
        private readonly ValuationComponentDescriptor _component;
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly FinancialReportsAsset _asset;
        private readonly IDatabaseService _databaseService;

        public ExternalValuationDetailsTranslatorFactory(ExternalValuationDetailsDataSet data, ValuationComponentDescriptor component, IAssetCategoryMetadata assetCategoryMetadata, FinancialReportsAsset asset, IDatabaseService databaseService)
        {
            // A missing data set is rejected at construction; the other arguments are stored
            // without checks.
            if (data == null)
            {
                throw new ArgumentException("External Valuation Details report data set is null", "data");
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

            // Translators from the same factory all add rows to the same data set, one row per
            // Translate call.
            if (calculator is FinancialReconciliationCalculator.ValidCalculator)
            {
                return new ExternalValuationDetailsTranslator(_dataSet, calculator as FinancialReconciliationCalculator.ValidCalculator, _assetCategoryMetadata, _component, _asset, _databaseService);
            }
            return null;
        }
    }
}
