/*
 * Makes Namf translators that all add into the one report row given at construction. A null
 * calculator throws ArgumentException. Types other than financial reconciliation calculators get
 * null.
 */
using System;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.Namf
{
    public class NamfCalculatorTranslatorFactory : ICalculatorTransferFactory
    {

        private readonly NamfRatioDataSet.ReportRow _dataRow;

        public NamfCalculatorTranslatorFactory(NamfRatioDataSet.ReportRow dataRow)
        {
            _dataRow = dataRow;
        }

        public ITranslator Create(ICalculator calculator)
        {
            if (calculator == null)
            {
                throw new ArgumentException("Calculator is null.", "calculator");
            }
            if (calculator is FinancialReconciliationCalculator)
                return new NamfAFRCalculatorTranslator(_dataRow, calculator as FinancialReconciliationCalculator);
            return null;
        }
    }
}
