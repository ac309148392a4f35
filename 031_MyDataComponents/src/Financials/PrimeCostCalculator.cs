/*
 * Computes prime-cost (straight-line) depreciation, where the same amount is written off each day
 * across an effective life of effectiveLifeInYears × 365 days. WDVAtGivenDate multiplies that
 * daily amount by the days elapsed, stopping at the end of the life.
 */
using System;
using System.Data.SqlTypes;
using Cysalix.Common.Util;

namespace MyData.Components.Financials
{
   public class PrimeCostCalculator : AgeBaseCalculator
   {
       public override double WDVAtGivenDate(DateTime givenDate, DateTime effectiveDate, double effectiveLifeInYears, double depreciableValue, double residualValue)
       {
           if (givenDate < effectiveDate)
               return depreciableValue;

           //set the given date to the end date if it is more than the effective life
           DateTime givDate = givenDate;
           // The life is counted in 365-day years, so a 5-year life ends 1825 days after the
           // effective date.
           DateTime endDate = effectiveDate.AddDays(effectiveLifeInYears * 365);

           if (givDate > endDate)
               givDate = endDate.ToEndOfDay();

           double dailyDep = DailyDep(givDate, effectiveDate, effectiveLifeInYears, depreciableValue);
           // Counting from the start of the effective day includes that day in the depreciation.
           double n = givDate.Subtract(effectiveDate.ToStartofDay()).TotalDays;
           double depreciation = n * dailyDep;
           // Example: 10000 over 5 years depreciates about 5.48 per day, so after 365 days d =
           // 10000 - 2000 + residual. The result never goes below the residual.
           double d = depreciableValue - depreciation + residualValue;
           if (d < residualValue)
               return residualValue;
           return d;
       }

       public override double DailyDep(DateTime givenDate, DateTime effectiveDate, double effectiveLifeInYears, double depreciableValue)
       {
           // givenDate and effectiveDate are ignored because the daily amount is the same for the
           // whole life.
           return DailyDep(effectiveLifeInYears, depreciableValue);
       }

       public double DailyDep(double effectiveLifeInYears, double depreciableValue)
       {
           return depreciableValue / (effectiveLifeInYears * 365);
       }
   }
}
