/*
 * Picks the valuation path translator that matches a calculator's runtime type, and hands each one
 * the data set and helpers given at construction. Create tests for the split/merge calculator type
 * first, then the valid normal calculator, then the treatment calculator, so the first match wins.
 * Any other type throws NotSupportedException.
 */
using System;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.Financials;
using MyData.Components.ValuationPath;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Core.CoreReporting.Calculator_Helpers.Split_Merge;
using MyData.Core.CoreReporting.Calculator_Helpers.Treatment;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.ValuationPath
{
    public class ValuationPathTranslatorFactory : ICalculatorTransferFactory
    {
        private readonly ValuationPathDataSet _dataSet;
        private readonly ValuationComponentDescriptor _component;
        private readonly IArchiveHelper _archiveHelper;
        private readonly ValuationBalanceFactory _valuationBalanceFactory;

        public ValuationPathTranslatorFactory(ValuationPathDataSet data
            , ValuationComponentDescriptor component
            , IArchiveHelper archiveHelper
            , ValuationBalanceFactory valuationBalanceFactory)
        {
            // A null data set is rejected at once, while the component, archive helper and balance
            // factory are stored without any check.
            if (data == null)
            {
                throw new ArgumentNullException("valuation Path data set is null", "data");
            }
            _dataSet = data;
            _component = component;
            _archiveHelper = archiveHelper;
            _valuationBalanceFactory = valuationBalanceFactory;
        }

        public ITranslator Create(ICalculator calculator)
        {
            // A null calculator throws ArgumentException rather than an argument-null exception.
            if (calculator == null)
            {
                throw new ArgumentException("Calculator is null.", "calculator");
            }

            // This check comes first, so a calculator that also matches a later type still gets
            // the split/merge translator.
            if (calculator is FinancialReconciliationSplitMergeCalculator)
            {
                return new ValuationPathSplitMergeCalculatorTransalator(_dataSet, calculator as FinancialReconciliationSplitMergeCalculator,
                    _component, _archiveHelper, _valuationBalanceFactory);
            }

            if (calculator is FinancialReconciliationCalculator.ValidCalculator)
            {
                return new ValuationPathNormalCalculatorTranslator(_dataSet, calculator as FinancialReconciliationCalculator.ValidCalculator,
                    _component, _archiveHelper, _valuationBalanceFactory);
            }

            // The treatment translator takes only the data set and the calculator; the component,
            // archive helper and balance factory are not passed to it.
            if (calculator is FinancialReconciliationTreatmentCalculator)
            {
                return new ValuationPathTreatmentCalculatorTransalator(_dataSet, calculator as FinancialReconciliationTreatmentCalculator);
            }

            throw new NotSupportedException("Provided calculator is not supported");
        }
    }
}
