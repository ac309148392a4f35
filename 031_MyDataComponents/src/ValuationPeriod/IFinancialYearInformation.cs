using System.Collections.Generic;

namespace MyData.Components.ValuationPeriod
{
    /// <summary>
    /// Represents financial year information.
    /// </summary>
    public interface IFinancialYearInformation
    {
        /// <summary>
        /// Gets sorted list of all financial years.
        /// </summary>
        IEnumerable<int> AllFinancialYears { get; }
    }
}
