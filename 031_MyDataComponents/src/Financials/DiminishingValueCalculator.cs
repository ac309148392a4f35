/*
 * Computes diminishing-value depreciation, where each financial year depreciates the value left at
 * that year's start. FinancialYearStartDepreciableValue walks back one financial year at a time to
 * the year of the effective date, then subtracts each year's depreciation on the way forward.
 * DailyDep turns a year-start value into a per-day amount, and WDVAtGivenDate applies it for the
 * days elapsed in the current year. Financial year boundaries come from the shared
 * FinancialYearHelper.Instance.
 */
using System;
using MyData.Components.ValuationPeriod;
using System.Data.SqlTypes;

namespace MyData.Components.Financials
{
   public class DiminishingValueCalculator : AgeBaseCalculator
   {
       /// <summary>
       /// Cut-off for DiminishingRate: effective dates before it use 1.5, later ones use 2.
       /// </summary>
       private static readonly DateTime rateDate = new DateTime(2006, 5, 10);
        public override double WDVAtGivenDate(DateTime givenDate, DateTime effectiveDate, double effectiveLifeInYears
            , double depreciableValue, double residualValue)
        {
            // Before the asset takes effect nothing has depreciated, so the full depreciable value
            // is returned.
            if (givenDate < effectiveDate)
                return depreciableValue;

            double fStartValue = FinancialYearStartDepreciableValue(givenDate, effectiveDate, effectiveLifeInYears, depreciableValue);
            double per = DailyDep(fStartValue, effectiveDate, effectiveLifeInYears);
            // Days are counted from the start of the financial year, because fStartValue already
            // holds all depreciation from earlier years.
            DateTime fyearstart = FinancialYearHelper.Instance.GetFinancialYearStartDate(givenDate);

            // Condition for financial start date should never be less than asset effective date
            if (fyearstart < effectiveDate)
                fyearstart = effectiveDate;

            // TotalDays keeps the fraction of a day, so a time of day on givenDate adds part of a
            // day's depreciation.
            double n = givenDate.Subtract(fyearstart).TotalDays;
            // The residual value is added on top of the depreciated amount, and the result is
            // never allowed below the residual.
            double d = fStartValue - (per * n) + residualValue;
            if (d < residualValue)
                return residualValue;
            else
                return d;
        }

        /// <summary>
        /// The daily amount is fixed within a financial year and steps down each year as the
        /// year-start value falls.
        /// </summary>
        public override double DailyDep(DateTime givenDate, DateTime effectiveDate
            , double effectiveLifeInYears, double depreciableValue)
        {
            double financialyearstart = FinancialYearStartDepreciableValue(givenDate, effectiveDate, effectiveLifeInYears, depreciableValue);  
           return DailyDep(financialyearstart,effectiveDate ,effectiveLifeInYears);
        }

        /// <summary>
        /// Get the Daily Dep value
        /// </summary>
        /// <param name="financialYearStartValue"></param>
        /// <returns></returns>
        public double DailyDep(double financialYearStartValue, DateTime effectiveDate
            , double effectiveLifeInYears)
        {
           double diminishingrate = DiminishingRate(effectiveDate);
           // Example: a year-start value of 10000, a 5-year life and rate 2 give 10000 / 365 * (2
           // / 5) ≈ 10.96 per day.
           return (financialYearStartValue / 365) * (diminishingrate / effectiveLifeInYears);
        }

        /// <summary>
        ///  This Function is to find the Dimishing rate based on Effevtive Date
        ///  Currently hardcoded but as per the business requirement, kept the function here
        /// </summary>
        /// <param name="effectiveDate"></param>
        /// <returns></returns>
        public static double DiminishingRate(DateTime effectiveDate)
        {
            // The rate depends only on the effective date, so an asset keeps the same rate for its
            // whole life.
            if (effectiveDate < rateDate)
                return 1.5;
            return 2;
        }

        /// <summary>
        ///  This function finds out the year start depreciable value for the given date
        /// </summary>
        /// <param name="givenDate"></param>
        /// <param name="effectiveDate"></param>
        /// <param name="effectiveLifeInYears"></param>
        /// <param name="depreciableValue"></param>
        /// <returns></returns>
        public double FinancialYearStartDepreciableValue(DateTime givenDate, DateTime effectiveDate, double effectiveLifeInYears, double depreciableValue)
        {
            DateTime financialYearStart = FinancialYearHelper.Instance.GetFinancialYearStartDate(givenDate);

            // The base case of the recursion: an asset that takes effect in or after this
            // financial year starts it at full depreciable value.
            if (effectiveDate >= financialYearStart)
                return depreciableValue;

            int financialyear = FinancialYearHelper.Instance.GetFinancialYear(givenDate);
            int prevFinancialYear = financialyear - 1;
            DateTime prevFinancialYearStart = FinancialYearHelper.Instance.GetFinancialYearStartDate(prevFinancialYear);
            // Recursive call for the previous year's start value; the depth grows by one for each
            // financial year between the effective date and givenDate.
            double prevFinancialYearStartDepreciableValue = FinancialYearStartDepreciableValue(prevFinancialYearStart, effectiveDate, effectiveLifeInYears, depreciableValue);
            // The previous year depreciates for its full length, 366 days in a leap financial year
            // and 365 otherwise.
            int i = FinancialYearHelper.IsLeapFinancialYear(prevFinancialYear) ? 366 : 365;
            TimeSpan timeSpan = effectiveDate.Subtract(prevFinancialYearStart);
            // In the asset's first year only the days from the effective date onward count. For
            // example, an asset effective 100 days into a 365-day year depreciates for 265 days.
            if (timeSpan.Days > 0)
                i = i - timeSpan.Days;
            // The previous year's depreciation is its daily amount times its counted days, taken
            // off that year's start value.
            double n = DailyDep(prevFinancialYearStartDepreciableValue, effectiveDate, effectiveLifeInYears) * (double)i;
            return prevFinancialYearStartDepreciableValue - n;
        }

   }
}
