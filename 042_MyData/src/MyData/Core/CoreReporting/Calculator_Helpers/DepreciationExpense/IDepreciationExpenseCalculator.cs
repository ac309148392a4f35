/*
 * Exposes the outcome of a depreciation expense calculation as one total and a per-month breakdown
 * keyed by DepreciationExpenseCalculator.FinancialYearMonths. Both are read-only to callers.
 */
using System.Collections.Generic;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Financials;
using MyData.Components.ValuationPeriod.Data;

namespace MyData.Core.CoreReporting.Calculator_Helpers.DepreciationExpense
{
    public interface IDepreciationExpenseCalculator
    {
        double TotalExpense { get; }
        Dictionary<DepreciationExpenseCalculator.FinancialYearMonths, double> AllMonthDepExp { get; }
    }
}
