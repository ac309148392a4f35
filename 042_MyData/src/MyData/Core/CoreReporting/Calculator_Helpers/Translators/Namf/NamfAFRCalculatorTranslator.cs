/*
 * Adds one calculator's second closing figures, annual depreciation and depreciable amount into a
 * shared Namf ratio report row, so several calculators can be totalled into the same row.
 * Depreciable amount is Closing2RV minus ClosingResidualValue. Example: 1000 minus 100 adds 900.
 * Validity is not checked here.
 */
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;


namespace MyData.Core.CoreReporting.Calculator_Helpers.Translators.Namf
{
    public class NamfAFRCalculatorTranslator : ITranslator
    {
        private readonly NamfRatioDataSet.ReportRow _dataRow;
        private readonly FinancialReconciliationCalculator _calculator;
        public NamfAFRCalculatorTranslator(NamfRatioDataSet.ReportRow row, FinancialReconciliationCalculator calculator)
        {
            _dataRow = row;
            _calculator = calculator;
        }
        public void Translate()
        {
            _dataRow.ReplacementValue += _calculator.Closing2RV;
            _dataRow.WrittenDownValue += _calculator.Closing2WDV;
            _dataRow.AnnualDepreciation += _calculator.DepreciationExp;
            _dataRow.DepreciableAmount += (_calculator.Closing2RV - _calculator.ClosingResidualValue);
        }
    }
}
