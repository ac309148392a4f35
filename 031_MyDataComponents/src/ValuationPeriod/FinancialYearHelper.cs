/*
 * Works out financial-year numbers and boundaries from a ValuationRange built around the current
 * valuation period's start date, and drives a two-step year close. EnterRevalStage stamps close1
 * on the current period row. CloseCurrentFinancialYear stamps close2, opens the next period and
 * saves. Both steps then refresh a cached flag that is true only between the two stamps. Year
 * numbers, start and end dates, reval timestamps and the list of all years all go through
 * GetFinancialYear and the range's StartPeriod and EndPeriod month and day.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Data;
using MyData.Components.ValuationPeriod.Data;
using PostSharp.Aspects;
using Cysalix.Data;

namespace MyData.Components.ValuationPeriod
{
    public class FinancialYearHelper : IFinancialYearHelper
    {
      public const int FinancialYearRange = 1;
      /// <summary>
      /// Cached rather than read per access; it only changes in the constructor and after each
      /// close step, so external edits to the period rows are not seen until one of those runs.
      /// </summary>
      private bool _isInRevaluationAdjustmentPhase; 

      /// <summary>
      /// The first close step: stamps close1 on the row for CurrentStartDate and saves, which puts
      /// the year into the adjustment phase until CloseCurrentFinancialYear stamps close2.
      /// </summary>
      public void EnterRevalStage(DateTime closeTimestamp, DbConnection connection = null)
      {
          ValuationPeriodDataSet.ValuationPeriodsRow dataRow = ValuationPeriodManager.Instance.GetValuationPeriod(this.CurrentStartDate, connection);
          dataRow.close1Timestamp = closeTimestamp;

          ValuationPeriodManager.Instance.SaveChanges(connection);
          _isInRevaluationAdjustmentPhase = GetRevaluationAdjustmentPhase(connection);
      }

      /// <summary>
      /// True only when close1 reads as set and close2 reads as DateTime.MinValue, meaning the
      /// first close step is done and the second is not.
      /// </summary>
      internal bool GetRevaluationAdjustmentPhase(DbConnection connection = null)
      {
          // If there is no period set, just assume that it is pre-adjustment
          if (CurrentStartDate.Date == DateTime.MinValue)
              return false;

          ValuationPeriodDataSet.ValuationPeriodsRow dataRow = ValuationPeriodManager.Instance.GetValuationPeriod(CurrentStartDate, connection);

          if (dataRow.GetClose1Timestamp() != DateTime.MinValue && dataRow.GetClose2Timestamp() == DateTime.MinValue)
              return true;
          return false;
      }

      public bool IsInRevaluationAdjustmentPhase
      {
          get { return _isInRevaluationAdjustmentPhase; }
      }

      public static bool IsLeapFinancialYear(int year)
      {
          return DateTime.IsLeapYear(year);
      }

      public static IFinancialYearHelper Instance { get; set; }

      #region ctor

      /// <summary>
      /// The phase is read before ValuationRange is assigned, which works because
      /// GetRevaluationAdjustmentPhase does not touch the range; every date helper below needs the
      /// range.
      /// </summary>
      public FinancialYearHelper(IDatabaseService databaseService)
      {
          DatabaseService = databaseService;
          DbConnection connection = databaseService.CreateConnection();
          // The phase is read here; later calls to EnterRevalStage or
          // CloseCurrentFinancialYear refresh IsInRevaluationAdjustmentPhase.
          _isInRevaluationAdjustmentPhase = GetRevaluationAdjustmentPhase(connection);
          ValuationRange = new ValuationRange(CurrentStartDate, FinancialYearRange);  
      }
      #endregion ctor

      #region psuedo-Properties for currentFY

      public IDatabaseService DatabaseService { get; set; }

      public DateTime CurrentStartDate
      {
          get { return ValuationPeriodManager.Instance.CurrentValuationPeriodStartDate; }
      }

      public DateTime CurrentEndDate
      {
          get { return GetFinancialYearEndDate(CurrentStartDate); }
      }

      public int CurrentFinancialYear
      {
          get { return GetFinancialYear(ValuationPeriodManager.Instance.CurrentValuationPeriodStartDate); }
      }

      #endregion psuedo-Properties for currentFY

      public ValuationRange ValuationRange { get; private set; }

      public void CloseCurrentFinancialYear(DateTime closeTimestamp, DbConnection connection = null)
      {
          // The close2 stamp goes on the period that is ending, before the new one is opened.
          ValuationPeriodDataSet.ValuationPeriodsRow dataRow = ValuationPeriodManager.Instance.GetValuationPeriod(ValuationPeriodManager.Instance.CurrentValuationPeriodStartDate, connection);
          dataRow.close2Timestamp = closeTimestamp;
          
          // Read before OpenNewValuationPeriod, so CurrentFinancialYear still refers to the year
          // being closed.
          DateTime newStartDate = GetFinancialYearStartDate(CurrentFinancialYear + 1);
          ValuationPeriodManager.Instance.OpenNewValuationPeriod(newStartDate);
          ValuationPeriodManager.Instance.SaveChanges(connection);
          // Recomputed after the save, against whatever period is current once the new one has
          // been opened.
          _isInRevaluationAdjustmentPhase = GetRevaluationAdjustmentPhase(connection);
      }

      public bool WithInFinancialYear(DateTime date)
      {
          return date.IsBetween(CurrentStartDate, CurrentEndDate, true, true);
      }

      public DateTime GetFinancialYearEndDate(int financialYear)
      {
          // FinancialYearRange is 1, so a year of 1 or less yields DateTime.MinValue as a sentinel
          // instead of a date.
          if (financialYear <= FinancialYearRange)
              return DateTime.MinValue;
          // The year number is used as the calendar year of the end, e.g. EndPeriod March 31 and
          // year 2024 gives March 31 2024 at end of day.
          return new DateTime(financialYear, ValuationRange.EndPeriod.Month, ValuationRange.EndPeriod.Day).ToEndOfDay();
      }

      /// <summary>
      /// Example with StartPeriod April 6, EndPeriod April 5, WithinSameYear false and
      /// WithinSameMonth true: June 2023 gives 2024; April 10 2023 gives 2024 because 10 &gt; 5;
      /// April 3 2023 gives 2023.
      /// </summary>
      public int GetFinancialYear(DateTime date)
      {
        int year = date.Year;
          int month = date.Month;
          if (ValuationRange.WithinSameYear)
          {
              return year;
          }
          if (month > ValuationRange.StartPeriod.Month)
          {
              return year + 1;
          }
          else if (month == ValuationRange.StartPeriod.Month)
          {
              if (!ValuationRange.WithinSameMonth)
              {
                  return year + 1;
              }
              else if (date.Day > ValuationRange.EndPeriod.Day)
              {
                  return year + 1;
              }
          }
          return year;
      }

      public DateTime GetFinancialYearStartDate(int financialYear)
      {
          if (financialYear <= FinancialYearRange)
              return DateTime.MinValue;
          // When the range crosses a calendar year, the start lies in the previous one: with
          // StartPeriod April 6, year 2024 starts April 6 2023.
          if (!ValuationRange.WithinSameYear)
              financialYear--;
          return new DateTime(financialYear, ValuationRange.StartPeriod.Month, ValuationRange.StartPeriod.Day);
      }

      public DateTime GetPreRevalAdjTimeStamp(int financialYear)
      {
        // Pre and post stamps share the end day at 23:59:59 and differ only by milliseconds (0 vs
        // 3), so post always sorts after pre.
        return new DateTime(financialYear, ValuationRange.EndPeriod.Month, ValuationRange.EndPeriod.Day, 23, 59, 59, 0);
      }

      public DateTime GetPostRevalAdjTimeStamp(int financialYear)
      {
        return new DateTime(financialYear, ValuationRange.EndPeriod.Month, ValuationRange.EndPeriod.Day, 23, 59, 59, 3);
      }

      public DateTime GetFinancialYearStartDate(DateTime date)
      {
          int year = this.GetFinancialYear(date);
          return GetFinancialYearStartDate(year);
      }

      public DateTime GetFinancialYearEndDate(DateTime date)
      {
          int year = this.GetFinancialYear(date);
          return GetFinancialYearEndDate(year);
      }

      public enum ClosingFinancialYearBalanceType
      {
          PreRevaluationAdjustmentPhase = 1,
          PostRevaluationAdjustmentPhase = 2
      }

      public IEnumerable<int> AllFinancialYears
      {
          get
          {
              var fYears = new List<int>();

              IEnumerable<ValuationPeriodDataSet.ValuationPeriodsRow> period = ValuationPeriodManager.Instance.ValuationPeriods;

              // The where clause reads fYears while the loop body adds to it; deferred evaluation
              // checks each element after earlier adds, so duplicates are dropped and first-seen
              // order is kept.
              foreach (int fy in from period1 in period
                                  select GetFinancialYear(period1.startDate)
                                  into fy
                                  where !fYears.Contains(fy) select fy)
              {
                  fYears.Add(fy);
              }
              
              return fYears.ToArray();
          }
      }
   }
}
