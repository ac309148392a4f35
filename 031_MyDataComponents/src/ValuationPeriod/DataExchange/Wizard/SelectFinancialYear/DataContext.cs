namespace MyData.Components.ValuationPeriod.DataExchange.Wizard.SelectFinancialYear
{
    /// <summary>
    /// The financial year (four digits) whose closing balance is imported, and which balance:
    /// before (close 1) or after (close 2) the revaluation adjustments.
    /// </summary>
    internal class DataContext
    {
        public int FinancialYear { get; set; }

        public ClosingFinancialYearBalanceType FinancialYearBalanceType { get; set; }

        public bool IsValid
        {
            get { return FinancialYear >= 1000 && FinancialYear <= 9999; }
        }
    }
}
