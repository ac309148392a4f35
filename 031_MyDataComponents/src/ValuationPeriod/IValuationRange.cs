namespace MyData.Components.ValuationPeriod
{
    /// <summary>
    /// Represents valuation period start date and end date.
    /// </summary>
    public interface IValuationRange
    {
        /// <summary>
        /// Gets valuation period start date
        /// </summary>
        Period StartPeriod { get; }

        /// <summary>
        /// Gets valuation period end date.
        /// </summary>
        Period EndPeriod { get; }

        /// <summary>
        /// Indicates whether start period and end period are within the same financial year.
        /// </summary>
        bool WithinSameYear { get; }
    }
}
