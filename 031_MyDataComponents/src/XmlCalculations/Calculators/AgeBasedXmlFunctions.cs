/*
 * Normalizes date arguments and then delegates age-based depreciation calls to AgeBasedFunctions.
 * Start dates are cut to midnight with .Date, and end or given dates pass through
 * DateTimeHelper.ToEndOfDay. CurrentValue also short-circuits to zero and values the asset at
 * today's end of day.
 */
using System;
using MyData.Components.Financials;
using Cysalix.Common.Util;

namespace MyData.Components.XmlCalculations.Calculators
{
    public static class AgeBasedXmlFunctions
    {
        public static double DepreciationYTDNow( string ageBaseType, DateTime effectiveDate, DateTime writeOffDate, double effectiveLifeInYears, double depreciableValue, double residualValue )
        {
            // .Date drops the time, so an effective date of 10:30 on a day becomes 00:00 that same
            // day.
            effectiveDate = effectiveDate.Date;
            writeOffDate = DateTimeHelper.ToEndOfDay( writeOffDate );
            return AgeBasedFunctions.DepreciationYTDNow( ageBaseType, effectiveDate, writeOffDate, effectiveLifeInYears, depreciableValue, residualValue );
        }

        public static double CurrentValue( string ageBaseType, DateTime effectiveDate, DateTime writeOffDate, double effectiveLifeInYears, double depreciableValue, double residualValue )
        {
            // Dates are compared without time. When the write-off date is the same day as the
            // effective date or later, the method returns 0.0 without calling AgeBasedFunctions.
            if( writeOffDate.Date >= effectiveDate.Date )
            {
                return 0.0;
            }
            // The valuation point is the end of the current day from the local clock, so the
            // result changes from one day to the next.
            DateTime atDate = DateTimeHelper.ToEndOfDay( DateTime.Now );
            return AgeBasedFunctions.WDVAtDate( ageBaseType, atDate, effectiveDate, effectiveLifeInYears, depreciableValue, residualValue );
        }

        public static double WDVAtDate( string ageBaseType, DateTime givenDate, DateTime effectiveDate, double effectiveLifeInYears, double depreciableValue, double residualValue )
        {
            effectiveDate = effectiveDate.Date;
            // This method follows the same normalization as the other methods before delegating.
            givenDate = DateTimeHelper.ToEndOfDay( givenDate );
            return AgeBasedFunctions.WDVAtDate( ageBaseType, givenDate, effectiveDate, effectiveLifeInYears, depreciableValue, residualValue );
        }

        public static double CurrentDailyDepreciation( string ageBaseType, DateTime effectiveDate, DateTime writeOffDate, double effectiveLifeInYears, double depreciableValue )
        {
            effectiveDate = effectiveDate.Date;
            writeOffDate = DateTimeHelper.ToEndOfDay( writeOffDate );
            return AgeBasedFunctions.CurrentDailyDepreciation( ageBaseType, effectiveDate, writeOffDate, effectiveLifeInYears, depreciableValue );
        }
    }
}
