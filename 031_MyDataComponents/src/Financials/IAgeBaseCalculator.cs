/*
 * Declares age-based calculations from a given date, an effective date, an effective life in years
 * and a depreciable value. Written-down value and year-to-date depreciation also take a residual
 * value.
 */
using System;

namespace MyData.Components.Financials
{
    /// <summary>
    /// Provide methods to calculate asset value base on age. 
    /// </summary>
    public interface IAgeBaseCalculator
    {
        double WDVAtGivenDate(DateTime givenDate, DateTime effectiveDate, double effectiveLifeInYears, double depreciableValue, double residualValue);
        double DailyDep(DateTime givenDate, DateTime effectiveDate, double effectiveLifeInYears, double depreciableValue);
        double DepreciationYTD(DateTime givenDate, DateTime effectiveDate, double effectiveLifeInYears, double depreciableValue, double residualValue);
    }
}
