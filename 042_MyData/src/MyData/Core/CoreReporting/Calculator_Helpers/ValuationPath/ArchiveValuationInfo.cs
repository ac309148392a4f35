/*
 * Holds one archived valuation snapshot for an asset and works out depreciation from it. The
 * expense is a daily rate times elapsed days, capped so it never exceeds the written-down value
 * minus the residual value.
 */
using MyData.Util;
using System;

namespace MyData.Core.CoreReporting.Calculator_Helpers.ValuationPath
{
  public class ArchiveValuationInfo
  {
      public DateTime TimeStamp { get; set; }

      public DateTime ValuationDate { get; set; }
      public double DailyDepreciation { get; set; }
      public double WDV { get; set; }
      public double ResidualValue { get; set; }
      public double RV { get; set; }

      public double MaxDepreciation { get; set; }

      public ArchiveValuationInfo(DateTime valuationDateTime, double dailyDepreciation, double wdv, double residualValue, DateTime timeStamp, double RV)
      {
          TimeStamp = timeStamp;
          this.RV = RV;
          ValuationDate = valuationDateTime;
          DailyDepreciation = dailyDepreciation;
          ResidualValue = residualValue;
          WDV = wdv;
          // This cap is computed once, here, from the constructor arguments. Setting WDV or
          // ResidualValue later does not update it. For example, WDV 1000 and residual 100 give
          // 900.
          MaxDepreciation = WDV - ResidualValue;
      }

      public double GetDepreciationExpense(DateTime endDate, DateTime? splitAcqDate = null)
      {
          // An end date equal to ValuationDate is allowed and gives zero days.
          if (this.ValuationDate > endDate) { throw new Exception("Invalid end date"); }

          // The split acquisition date replaces ValuationDate as the start only when it is set, is
          // not MinValue, and is on or after ValuationDate. For example, valuation Jan 1, split
          // Jan 11 and end Jan 31 give 20 days. TotalDays keeps fractional days.
          double noOfDays = splitAcqDate != null && splitAcqDate != DateTime.MinValue && splitAcqDate >= ValuationDate ? (endDate - splitAcqDate.Value).TotalDays : (endDate - ValuationDate).TotalDays;

          var depreciation = Convert.ToDecimal(noOfDays) * Convert.ToDecimal(DailyDepreciation);

          // For example, 20 days at 50 a day gives 1000, which is capped to a MaxDepreciation of
          // 900.
          return Convert.ToDouble(depreciation) < MaxDepreciation ? 
              Convert.ToDouble(depreciation) : 
              MaxDepreciation;
      }
      
  }
}
