using MyData.Components.ValuationPatterns.Data.Constants;

namespace MyData.Components.ValuationPatterns.Data.Interfaces
{
    /// <summary>
    /// Represent a valuation pattern state that contains the results of a pattern at a particular condition.
    /// </summary>
    public interface IValuationPatternState
    {
        /// <summary>
        /// Gets the pattern to which the pattern state belongs.
        /// </summary>
        IValuationPattern ValuationPattern { get; }

        /// <summary>
        /// Gets or sets condition score of the pattern.
        /// </summary>
        int ConditionScore { get; set; }

        /// <summary>
        /// Gets or sets condition text of the pattern.
        /// </summary>
        string Condition { get; set; }

        /// <summary>
        /// Retrieves the result for the given pattern rule.
        /// </summary>
        /// <param name="rule">Pattern rule to be applied for interpolation</param>
        /// <returns>Result for the given spi and pattern rule.</returns>
        double this[PatternRules rule] { get; }

        /// <summary>
        /// Gets or sets RUL result of the pattern state
        /// </summary>
        double RULResult { get; set; }

        /// <summary>
        /// Gets or sets WDV result of the pattern state
        /// </summary>
        double WDVResult { get; set; }

        /// <summary>
        /// Gets consumption gradient of a pattern state which is calculated
        /// when the rate of change of RUL result over rate of change of WDV result.
        /// 
        /// ConsumptionGradient = d(RUL Result) / d(WDV Result)
        /// </summary>
        double ConsumptionGradient { get; }

        /// <summary>
        /// Gets the previous pattern state to which the current pattern state relies for interpolation
        /// </summary>
        IValuationPatternState PreviousState { get; }

        /// <summary>
        /// Gets the next pattern state to which the current pattern state relies for interpolation.
        /// </summary>
        IValuationPatternState NextState { get; }
    }
}
