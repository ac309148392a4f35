using System;

namespace MyData.Components.AssetRegister
{
    /// <summary>The detail at which a valuation step was logged.</summary>
    public enum LogLevel
    {
        Debug,
        Verbose,
    }

    /// <summary>
    /// Marks a step of an asset's valuation that the product's aspect weaver logged, at the level
    /// given. No weaver runs here, so the mark changes nothing in the call.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MethodValuationLogAttribute : Attribute
    {
        public LogLevel LogLevel { get; set; }
    }

    /// <summary>
    /// Marks the valuation whose financial period follows its valuation date (a date before the
    /// current financial year is valued in its own year); the method body chooses the period.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ChangeFinancialPeriodOnLateArgsAttribute : Attribute
    {
    }
}
