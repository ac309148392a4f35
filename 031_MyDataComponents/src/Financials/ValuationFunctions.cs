/*
 * Stateless valuation and depreciation formulas. Elapsed days become years by dividing by 365. RV
 * and ResidualValue feed AnnDep and the daily rate. GetValuationStatus decides, through
 * DepStartDate and StartDepWDV, where depreciation starts and from which written-down value.
 * DepricationToGivenDate and WDVAtGivenDate then apply the daily rate from that start. A zero
 * useful life gives 0 instead of a division.
 */
using System;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPatterns.Data.Age;

namespace MyData.Components.Financials
{
    /// <summary>
    /// Valuation functions as follow: 
    /// (1) Age = (GivenDate - ConstructionDate)/365, 
    /// (2) RUL = UsefulLife * RulConsumption% - age, 
    /// (3) RV = Unit * Urr
    /// (4) Annual Dep = (RV - ResidualValue) * GC / UL,
    /// (5) ResidualValue = RV * Percentage
    /// </summary>
    public static class ValuationFunctions
    {
        /// <summary>
        /// Computes gradient / ul * percent, with negative results clamped to 0. For example, 2, 40
        /// and 50 give 2.5.
        /// </summary>
        public static double ConsumptionRate(double consumptionGradient, double ul, double percent)
        {
            if (Object.Equals(ul, 0d))
            {
                return 0;
            }
            double value = consumptionGradient / ul * percent;            
            return value > 0 ? value : 0;
        }
        
        public static double DailyDepreciation(double replacementValue, double residualValue, double consumptionGradient, double ul)
        {
            return AnnDep(replacementValue, residualValue, consumptionGradient, ul) / 365;
        }

        /// <summary>
        /// For a diminishing value pattern, the base is startDepWDV instead of the replacement
        /// value, and a negative rate becomes 0. Other patterns use the replacement value
        /// unclamped. For example, startDepWDV 50,000, residual 5,000, gradient 1 and ul 10 give
        /// 4,500 a year, about 12.33 a day.
        /// </summary>
        public static double DailyDepreciation2(double replacementValue, double residualValue, double consumptionGradient, double ul, string patternCode = null, double startDepWDV = 0)
        {
            if (SystemPatterns.IsDiminishingValuePattern(patternCode))
            {
                var value = AnnDep(startDepWDV, residualValue, consumptionGradient, ul) / 365;
                return value > 0 ? value : 0;
            }
            else
            {
                return AnnDep(replacementValue, residualValue, consumptionGradient, ul) / 365;
            }
        }

        /// <summary>
        /// For example, RV 100,000, residual 10,000, gradient 1 and ul 20 give 4,500 a year. A
        /// residual above RV gives a negative result.
        /// </summary>
        public static double AnnDep(double replacementValue, double residualValue, double consumptionGradient, double ul)
        {
            if (ul != 0)
            {
                return (replacementValue - residualValue) * consumptionGradient / ul;
            }
            return 0;
        }

        /// <summary>
        /// DateTime.MinValue means no construction date and yields 0. 730 days gives 2.0. A
        /// construction date after giveDate gives a negative age.
        /// </summary>
        public static double Age(DateTime giveDate, DateTime constructionDate)
        {
            if (constructionDate != DateTime.MinValue)
            {
                return (giveDate.Subtract(constructionDate)).TotalDays / 365;
            }
            return 0;
        }

        /// <summary>
        /// Percentages below 0 give 0 and above 100 give the full rv. For example, 20 on 50,000
        /// gives 10,000.
        /// </summary>
        public static double ResidualValue(double rv, double residualPercentage)
        {
            if( residualPercentage < 0 )
            {
                return 0;
            }
            else if (residualPercentage > 100)
            {
                return rv;
            }
            return (rv * residualPercentage) / 100;
        }

        /// <summary>
        /// Age here is measured from valuationDate, not from construction. For example, ul 50 at 80
        /// percent gives 40 years. After 3,650 days that is 40 - 10 = 30, and the result is never
        /// below 0.
        /// </summary>
        public static double RUL(DateTime givenDate, DateTime valuationDate, double usefulLife, double rulConsumption)
        {
            var days = (givenDate.Subtract(valuationDate)).TotalDays;
            var currentAge = days / 365;            
            var retValue = usefulLife * rulConsumption / 100 - currentAge;
            return retValue < 0 ? 0 : retValue;
        }

        public static double RV(double unit, double urr)
        {
            return unit * urr;
        }

        public static double CurrentWDV(DateTime depStartDate, double startDepWDV, double dailyDep, double residualValue)
        {
            // Uses the local clock, so repeated calls return smaller values as days pass, down to
            // the residual floor.
            return WDVAtGivenDate(DateTime.Now, depStartDate, startDepWDV, dailyDep, residualValue);
        }

        /// <summary>
        /// Should always be called after the valuation has been completed.
        /// </summary>
        public static double WDVAtGivenDate(DateTime givenDate, DateTime depStartDate, double startDepWDV, double dailyDep, double residualValue)
        {
            // Floored at residualValue. For example, 20,000 start, 10 a day and 365 days give
            // 16,350. A givenDate before depStartDate makes the depreciation negative, so the WDV
            // rises above the start.
            var wdv = startDepWDV - DepricationToGivenDate(depStartDate, givenDate, dailyDep);
            return (wdv < residualValue) ? residualValue : wdv;
        }

        public static double DepricationYTDNow(double dailyDep)
        { 
            return DepricationYTD(DateTime.Now, dailyDep);
        }

        public static double DepricationYTD(DateTime givenDate, double dailyDep)
        {
            // The year-to-date span starts at the financial year start that FinancialYearHelper
            // returns for givenDate.
            var financialYearStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(givenDate);
            return DepricationToGivenDate(financialYearStartDate, givenDate, dailyDep);
        }

        /// <summary>
        /// Should always be called after the valuation has been completed.
        /// </summary>
        public static double DepricationToGivenDate(DateTime depStartDate, DateTime givenDate, double dailyDep)
        {
            // TotalDays keeps the time of day, so part days count. The product is computed in
            // decimal, and a NaN or infinite dailyDep makes Convert.ToDecimal throw.
            var numberOfDaysBetweenIniAndBalanceDates = givenDate.Subtract(depStartDate).TotalDays;
            var depreciationDecimal = Convert.ToDecimal(numberOfDaysBetweenIniAndBalanceDates) * Convert.ToDecimal(dailyDep);
            return Convert.ToDouble(depreciationDecimal);
        }        

        /// <summary>
        /// Returns the date that matches the status: the financial period start, the acquisition
        /// date or the valuation date.
        /// </summary>
        public static DateTime DepStartDate(DateTime acqDate, DateTime financialPeriodStartDate, DateTime valuationDate)
        {
            var valuationStatus = GetValuationStatus(acqDate, financialPeriodStartDate, valuationDate);
            switch (valuationStatus)
            {
                case AssetValuationStatus.StandardDep:
                    return financialPeriodStartDate;
                case AssetValuationStatus.Acquired:
                    return acqDate;
                case AssetValuationStatus.ReValuated:
                    return valuationDate;
                default:
                    throw new ArgumentOutOfRangeException("Impossible. Check AssetValuationStatus enumerations.");
            }
        }

        /// <summary>
        /// A missing valuation date returns 0 before any status is worked out. For example, a
        /// revalued asset with rv 100,000, residual 10,000 and wdvConsumption 60 starts from
        /// 64,000.
        /// </summary>
        public static double StartDepWDV(DateTime acqDate, DateTime financialPeriodStartDate, DateTime valuationDate, double wdvFinancialPeriodStart, double rv, double residualValue = 0, double wdvConsumption = 100)
        {
            if (valuationDate == DateTime.MinValue)
            {
                return 0;
            }

            var valuationStatus = GetValuationStatus(acqDate, financialPeriodStartDate, valuationDate);
            switch (valuationStatus)
            {
                case AssetValuationStatus.StandardDep:
                    return wdvFinancialPeriodStart;
                case AssetValuationStatus.Acquired:
                    return rv;
                case AssetValuationStatus.ReValuated:
                    return WDVAtRevaluation(rv, residualValue, wdvConsumption);
                default:
                    throw new ArgumentOutOfRangeException("Impossible. Check AssetValuationStatus enumerations.");
            }
        }

        /// <summary>
        /// Only to be used to calculate WDV at revaluation date
        /// </summary>
        /// <param name = "replacementValue">rv</param>
        /// <param name = "residualValue">residual value</param>
        /// <param name = "wdvConsumption">WDV percentage, 100 means 100%</param>
        public static double WDVAtRevaluation(double replacementValue, double residualValue, double wdvConsumption)
        {
            // Only the part above the residual is scaled. 100 gives the full replacement value and
            // 0 gives the residual value.
            return ((replacementValue - residualValue) * (wdvConsumption / 100)) + residualValue;
        }

        /// <summary>
        /// Ties go to ReValuated. With period start on day 0, acquisition on day 60 and valuation
        /// on day 180, the result is ReValuated; a valuation on day 30 would give Acquired. If
        /// acquisition is on or before the period start, a valuation before the period start gives
        /// StandardDep.
        /// </summary>
        public static AssetValuationStatus GetValuationStatus(DateTime acqDate, DateTime financialPeriodStartDate, DateTime valuationDate)
        {
            if (acqDate > financialPeriodStartDate)
            {
                return acqDate > valuationDate ? AssetValuationStatus.Acquired : AssetValuationStatus.ReValuated;
            }
            return financialPeriodStartDate > valuationDate ? AssetValuationStatus.StandardDep : AssetValuationStatus.ReValuated;
        }
    }
}
