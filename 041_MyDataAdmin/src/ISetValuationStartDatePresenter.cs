/*
 * Contract for a presenter that validates a valuation start date, keeps it with a financial range
 * option, and derives financial year start dates.
 */
using System;

namespace MyData.Admin
{
    public interface ISetValuationStartDatePresenter
    {
        ValuationPeriodStartDateViewModel ViewModel { get; }
        bool SetValues(DateTime startDate, FinancialRangeOption selectedFinancialRangeOption);
        FinancialRangeOption[] GetFinancialRangeOptions { get; }
        DateTime GetStartDate(FinancialRangeOption option, int year);
        bool IsValidDate(DateTime startDate);
    }
}
