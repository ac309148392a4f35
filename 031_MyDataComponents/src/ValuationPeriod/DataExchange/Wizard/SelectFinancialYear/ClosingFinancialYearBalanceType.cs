namespace MyData.Components.ValuationPeriod.DataExchange.Wizard.SelectFinancialYear
{
    /// <summary>
    /// Balance taken for closing the the financial year.
    /// </summary>
    internal enum ClosingFinancialYearBalanceType
    {
        /// <summary>
        /// Pre revaluation adjustment phase balance
        /// </summary>
        PreRevaluationAdjustmentPhase,

        /// <summary>
        /// Post revaluation adjustment phase balance
        /// </summary>
        PostRevaluationAdjustmentPhase
    }
}
