using System;
using System.Linq;
using MyData.Components.ValuationPeriod;
using MyData.Components.Component;

/***
 * Assumptions & Standards
 * - Data Types in arguments flow down i.e. Date := DateTime
 **/
namespace MyData.Components.Financials
{
    public static class AgeBasedFunctions
    {
        private static AgeBasedFunctionsFactory _ageBasedFunctionsFactory;

        public static AgeBasedFunctionsFactory AgeBasedFunctionsFactory
        {
            // When nothing has been assigned, a new factory is returned on every read and is not
            // cached.
            get
            {
                if (_ageBasedFunctionsFactory == null)
                {
                    return new AgeBasedFunctionsFactory();
                }
                return _ageBasedFunctionsFactory;
            }
            set
            {
                _ageBasedFunctionsFactory = value;
            }
        }

        #region Current Value And Dep Functions
        /// <summary>
        /// Method will calculate the Depreciation from the start of current vaulation year (usually financial year) up till the current date
        /// </summary>
        /// <param name="ageBaseType">Name of the Age Based calculation we are processing. e.g Straight Line - SLAB or Diminishing Value - DVAB</param>
        /// <param name="effectiveDate">Effective Date</param>
        /// <param name="writeOffDate">Write Off Date of the Asset</param>
        /// <param name="effectiveLifeInYears">Effective Life of the Asset</param>
        /// <param name="depreciableValue">Depreciable Value used in the Formula of the Asset</param>
        /// <param name="residualValue">Residual Value used in the Formula of the Asset</param>
        /// <returns>Depreciation value from this current period</returns>
        public static double DepreciationYTDNow(string ageBaseType, DateTime effectiveDate, DateTime writeOffDate, double effectiveLifeInYears, double depreciableValue,
            double residualValue)
        {
            var calc = AgeBasedFunctionsFactory.GetCalc(ageBaseType);
            if (calc == null)
            {
                // An unknown age-based type yields 0 rather than an error.
                return 0;
            }

            // Uses today's date unless the write-off date is on or after the effective date, in
            // which case the write-off date is the end point.
            var effectiveDateOrWriteOffDate = DateTime.Now.Date;            
            if (writeOffDate.Date >= effectiveDate.Date)
            {
                effectiveDateOrWriteOffDate = writeOffDate;
            }

            return calc.DepreciationYTD(effectiveDateOrWriteOffDate, effectiveDate, effectiveLifeInYears, depreciableValue, residualValue);
        }

        /// <summary>
        /// Method will calculate the Written down value (WDV) at the given date.
        /// </summary>
        /// <param name="ageBaseType">Age Type</param>
        /// <param name="givenDate">Date in which we need to find the WDV</param>
        /// <param name="effectiveDate">Effective Date</param>
        /// <param name="effectiveLifeInYears">Effective life of the Asset</param>
        /// <param name="depreciableValue">Depreciable Value</param>
        /// <param name="residualValue">Residual Value, if any</param>
        /// <returns>Value at the Date</returns>
        public static double WDVAtDate(string ageBaseType, DateTime givenDate, DateTime effectiveDate, double effectiveLifeInYears, double depreciableValue,
            double residualValue)
        {
            var calc = AgeBasedFunctionsFactory.GetCalc(ageBaseType);
            if (calc == null)
            {
                return 0;
            }

            return calc.WDVAtGivenDate(givenDate, effectiveDate, effectiveLifeInYears, depreciableValue, residualValue);
        }

        /// <summary>
        /// Gets the current daily depreciation
        /// </summary>
        /// <param name="ageBaseType">Age Type</param>
        /// <param name="effectiveDate">Effective Date</param>
        /// <param name="effectiveLifeInYears">Effective life of the Asset</param>
        /// <param name="depreciableValue">Depreciable Value</param>
        /// <returns>Daily depreciation value</returns>
        public static double CurrentDailyDepreciation(string ageBaseType, DateTime effectiveDate, DateTime writeOffDate, double effectiveLifeInYears, double depreciableValue)
        {
            // Returns 0 whenever the write-off date is on or after the effective date, meaning
            // such an asset is treated as no longer depreciating.
            if (writeOffDate.Date >= effectiveDate.Date)
            {
                return 0;
            }

            var calc = AgeBasedFunctionsFactory.GetCalc(ageBaseType);
            if (calc == null)
            {
                return 0;
            }

            return calc.DailyDep(DateTime.Now, effectiveDate, effectiveLifeInYears, depreciableValue);
        }

        /// <summary>
        /// Gets the daily depreciation at given date
        /// </summary>
        /// <param name="ageBaseType">Age Type</param>
        /// <param name="effectiveDate">Effective Date</param>
        /// <param name="effectiveLifeInYears">Effective life of the Asset</param>
        /// <param name="depreciableValue">Depreciable Value</param>
        /// <returns>Daily depreciation value for a give date</returns>
        public static double CurrentDailyDepreciationAtDate(string ageBaseType, DateTime givenDate, DateTime effectiveDate, DateTime writeOffDate, double effectiveLifeInYears, double depreciableValue)
        {
            // The write-off date is taken but not used here, so unlike CurrentDailyDepreciation no
            // zero is returned for a written-off asset.
            var calc = AgeBasedFunctionsFactory.GetCalc(ageBaseType);
            if (calc == null)
            {
                return 0;
            }

            return calc.DailyDep(givenDate, effectiveDate, effectiveLifeInYears, depreciableValue);
        }
        #endregion
    }

    public abstract class AgeBaseCalculator : IAgeBaseCalculator
    {
        public double DepreciationYTD(DateTime givenDate, DateTime effectiveDate, double effectiveLifeInYears, double depreciableValue, double residualValue)
        {
            // Depreciation year to date is the value at the start of the financial year holding
            // givenDate, less the value at givenDate.
            var currentPeriodDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(givenDate);

            // if we are unable to get the beginning of the current period (e.g. set the financial year 30 June - the sool reference can't find the dates
            // (because its batch from 1 july)
            // just calculate it as if it had depreciated this period
            var totalDepreciableValue = depreciableValue + residualValue;
            if (effectiveDate < currentPeriodDate)
            {
                totalDepreciableValue = WDVAtGivenDate(currentPeriodDate, effectiveDate, effectiveLifeInYears, depreciableValue, residualValue);
            }

            var wrtValueNow = WDVAtGivenDate(givenDate, effectiveDate, effectiveLifeInYears, depreciableValue, residualValue);

            return totalDepreciableValue - wrtValueNow;
        }
        
        /// <summary>
        /// Subclasses give the written-down value at givenDate for assets that became effective on
        /// effectiveDate.
        /// </summary>
        public abstract double WDVAtGivenDate(DateTime givenDate, DateTime effectiveDate, double effectiveLifeInYears, double depreciableValue, double residualValue);

        public abstract double DailyDep(DateTime givenDate, DateTime effectiveDate, double effectiveLifeInYears, double depreciableValue);
    }
}
