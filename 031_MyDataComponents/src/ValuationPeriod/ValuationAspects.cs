using System;

namespace MyData.Components.ValuationPeriod
{
    /// <summary>
    /// How much the valuation log of a marked method says.
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Verbose
    }

    /// <summary>
    /// Marks the valuation steps (evaluating an asset to a date, its depreciation and written down
    /// value) whose calls the product's aspect weaver logged at the given level. No weaver runs
    /// here, so the mark changes nothing in the call.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MethodValuationLogAttribute : Attribute
    {
        public LogLevel LogLevel { get; set; }
    }

    /// <summary>
    /// Marks the evaluation to a date that the product's aspect weaver moved to the financial
    /// period of a late (out of period) date. No weaver runs here: the marked method works out the
    /// period itself.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ChangeFinancialPeriodOnLateArgsAttribute : Attribute
    {
    }
}
