/*
 * Computes an asset component's depreciation expense for each month of a reporting financial year
 * and their total. The constructor stores its inputs and at once walks the months of
 * FinancialYearHelper's valuation range, clipping each month at the statement date and stopping
 * after it. For each month, ValidateAndCalculateDepreciationExpense uses the acquired and disposed
 * flags and the valuation balance date to return zero or to pick how the month's end is treated.
 * CalculateDepreciationExpense then prices the span either from opening or balance figures, capped
 * at the drop in written-down value, or by chaining archived valuation points. Results go into two
 * month-keyed dictionaries, and TotalExpense is their sum.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Financials;
using MyData.Components.ValuationPeriod;
using static MyData.Components.ValuationPeriod.Data.ValuationPeriodDataSet;
using MyData.Core.CoreReporting.Calculator_Helpers.ValuationPath;
using MyData.Core.CoreReporting.Calculator_Helpers;

namespace MyData.Core.CoreReporting.Calculator_Helpers.DepreciationExpense
{
    /// <summary>
    /// All results are ready once construction returns, and no public member recomputes them, so
    /// changing any input means building a new calculator.
    /// </summary>
    public class DepreciationExpenseCalculator : IDepreciationExpenseCalculator
    {
        /// <summary>
        /// Overload with no split acquisition date; haveMultipleSplitAcqDates takes its default of
        /// false, so every split-date branch below is skipped.
        /// </summary>
        public DepreciationExpenseCalculator(IAssetCategoryMetadata assetCategoryMetaData, string assetId,
            DataRow[] archivesRows, ValuationBalanceFactory valuationBalanceFactory,
            ValuationPeriod_DataRow valuationPeriodData, bool isAcquiredInFY, bool isDisposedInFY,
            IValuationBalance valuationBalance, ValuationComponentDescriptor component, int reportFinancialYear,
            DateTime? statementDate) 
            : this(assetCategoryMetaData, assetId, archivesRows, valuationBalanceFactory, 
                valuationPeriodData, isAcquiredInFY, isDisposedInFY, valuationBalance, 
                component, reportFinancialYear, statementDate, null)
        {
        }

        /// <summary>
        /// Per-month results keyed by month number. TotalExpense is summed from this dictionary,
        /// while AllMonthDepExp is a mirror that AllocateDepreciationExpenseValue keeps in step.
        /// </summary>
        private readonly Dictionary<FinancialYearMonths, double> _monthlyDepreciationExpense = new Dictionary<FinancialYearMonths, double>();

        /// <summary>
        /// Archived valuation rows for the component; when null or empty, the expense comes from
        /// opening or balance figures instead of archive points.
        /// </summary>
        private readonly DataRow[] _archivesRows;
        private readonly IAssetCategoryMetadata _assetCategoryMetaData;
        private readonly string _assetId;
        private readonly ValuationBalanceFactory _valuationBalanceFactory;
        private readonly ValuationPeriod_DataRow _valuationPeriodDataRow;
        private readonly bool _isAcquiredInFy;
        private readonly bool _isDisposedInFy;
        private readonly IValuationBalance _valuationBalance;
        private readonly ValuationComponentDescriptor _component;
        private readonly int _reportFinancialYear;
        /// <summary>
        /// Date inside the year from which a split acquisition depreciates; null disables every
        /// split-date branch.
        /// </summary>
        private readonly DateTime? _splitAcqDate;
        /// <summary>
        /// When null, no month is clipped or cut off by a statement date.
        /// </summary>
        private DateTime? _statementDate;
        /// <summary>
        /// When true, a month holding the split date is charged from the month start rather than
        /// from the split date in the no-archive path.
        /// </summary>
        private readonly bool _haveMultipleSplitAcqDates;

        /// <summary>
        /// The whole calculation runs inside the constructor, so an invalid date range or a
        /// Convert.ToDecimal overflow surfaces here as an exception.
        /// </summary>
        public DepreciationExpenseCalculator(IAssetCategoryMetadata assetCategoryMetaData, string assetId, DataRow[] archivesRows, ValuationBalanceFactory valuationBalanceFactory, ValuationPeriod_DataRow valuationPeriodData, bool isAcquiredInFY, bool isDisposedInFY, IValuationBalance valuationBalance, ValuationComponentDescriptor component, int reportFinancialYear, DateTime? statementDate, DateTime? splitAcqDate, bool haveMultipleSplitAcqDates = false)
        {
            _archivesRows = archivesRows;
            _assetCategoryMetaData = assetCategoryMetaData;
            _assetId = assetId;
            _valuationBalanceFactory = valuationBalanceFactory;
            _valuationPeriodDataRow = valuationPeriodData;
            _isAcquiredInFy = isAcquiredInFY;
            _isDisposedInFy = isDisposedInFY;
            _valuationBalance = valuationBalance;

            _component = component;
            _reportFinancialYear = reportFinancialYear;
            _statementDate = statementDate;
            _splitAcqDate = splitAcqDate;

            _haveMultipleSplitAcqDates = haveMultipleSplitAcqDates;

            // Must exist before the calculation starts, because AllocateDepreciationExpenseValue
            // writes into it.
            AllMonthDepExp = new Dictionary<FinancialYearMonths, double>();
            CalculateYearlyDepreciationExpense();
        }

        /// <summary>
        /// Sum of the month values after both loops; months cut off by the statement date add
        /// nothing.
        /// </summary>
        public double TotalExpense { get; private set; }
        public Dictionary<FinancialYearMonths, double> AllMonthDepExp { get; internal set; }

        /// <summary>
        /// Visits months in calendar order. When the range crosses a calendar year, it covers
        /// StartPeriod's month through December of the year before the report year, then January
        /// through EndPeriod's month of the report year. For example, with a July-to-June range and
        /// report year 2024, it covers July–December 2023 and January–June 2024.
        /// </summary>
        private void CalculateYearlyDepreciationExpense()
        {
            // ValuationRange comes from a shared singleton and takes no year, so every calculator
            // here uses the same month range.
            var valRange = FinancialYearHelper.Instance.ValuationRange;

            // When the range stays within one year, only the second loop runs, and it starts at
            // January whatever StartPeriod's month is.
            if (!valRange.WithinSameYear)
            {
                int prevYear = _reportFinancialYear - 1;
                for (int month = valRange.StartPeriod.Month; month <= 12; month++)
                {
                    var daysInMonth = GetNumDaysForMonth(prevYear, month);

                    var startDate = new DateTime(prevYear, month, 1);
                    var endDate = startDate.AddDays(daysInMonth - 1);

                    // A lifted comparison against a null statement date is false, so without a
                    // statement date every month is processed. Otherwise the first month starting
                    // after the statement date ends the loop, and later months get no entry at
                    // all.
                    if (startDate > _statementDate)
                    {
                        break;
                    }

                    // Clips the month at the statement date: with a statement date of 15 March,
                    // March's span becomes 1–15 March.
                    if (_statementDate.HasValue)
                    {
                        if (startDate <= _statementDate.GetValueOrDefault())
                        {
                            if (endDate > _statementDate.GetValueOrDefault())
                            {
                                endDate = _statementDate.Value;
                            }
                        }
                    }

                    var depExpense = ValidateAndCalculateDepreciationExpense(startDate, endDate.ToEndOfDay());

                    // The cast works because FinancialYearMonths values equal calendar month
                    // numbers.
                    AllocateDepreciationExpenseValue(depExpense, (FinancialYearMonths)month);
                }
            }

            for (int month = 1; month <= valRange.EndPeriod.Month; month++)
            {
                var daysInMonth = GetNumDaysForMonth(_reportFinancialYear, month);

                var startDate = new DateTime(_reportFinancialYear, month, 1);
                var endDate = startDate.AddDays(daysInMonth - 1);

                // Same null handling and cut-off as the previous-year loop.
                if (startDate > _statementDate)
                {
                    break;
                }

                if (_statementDate.HasValue)
                {
                    if (startDate <= _statementDate.GetValueOrDefault())
                    {
                        if (endDate > _statementDate.GetValueOrDefault())
                        {
                            endDate = _statementDate.Value;
                        }
                    }
                }

                var depExpense = ValidateAndCalculateDepreciationExpense(startDate, endDate.ToEndOfDay());

                AllocateDepreciationExpenseValue(depExpense, (FinancialYearMonths)month);
            }

            // Summed only once both loops finish. A month number visited twice counts just its
            // last value, because allocation overwrites.
            foreach (var keyValuePair in _monthlyDepreciationExpense)
            {
                TotalExpense += keyValuePair.Value;
            }
        }

        /// <summary>
        /// Uses whether the asset was acquired or disposed this year, and where the valuation
        /// balance date falls against the month, to decide whether the month earns nothing or how
        /// its end is treated. A month counts as before or after the balance date only when both
        /// its start and end are; a month containing the date is tested first.
        /// </summary>
        private double ValidateAndCalculateDepreciationExpense(DateTime startDate, DateTime endDate)
        {
            var endDateType = EndDateType.EndOfMonth;

            // Acquired and disposed this year: the month holding the balance date is charged up to
            // that date and months after it earn nothing. Earlier months earn a full month unless
            // they lie wholly before the split acquisition date.
            if (_isAcquiredInFy && _isDisposedInFy)
            {
                if (_valuationBalance.BalanceDate.IsBetween(startDate, endDate, true, true))
                {
                    endDateType = EndDateType.ValuationPoint; //Default Case
                }
                else if (startDate > _valuationBalance.BalanceDate && endDate > _valuationBalance.BalanceDate)
                {
                    return 0;
                }
                else
                {
                    if (_splitAcqDate != null)
                    {
                        if (startDate < _splitAcqDate && endDate < _splitAcqDate)
                        {
                            return 0;
                        }

                        endDateType = EndDateType.EndOfMonth;
                    }
                    else
                    {
                        endDateType = EndDateType.EndOfMonth;
                    }
                }
            }
            else if (_isAcquiredInFy)
            {
                // Acquired only: months wholly before the balance date earn nothing, while the
                // month holding it and later months run to month end.
                if (_valuationBalance.BalanceDate.IsBetween(startDate, endDate, true, true))
                {
                    endDateType = EndDateType.EndOfMonth;
                }
                else
                {
                    if (startDate < _valuationBalance.BalanceDate && endDate < _valuationBalance.BalanceDate)
                    {
                        return 0;
                    }
                    if (startDate > _valuationBalance.BalanceDate && endDate > _valuationBalance.BalanceDate)
                    {
                        endDateType = EndDateType.EndOfMonth;
                    }
                }

            }
            else if (_isDisposedInFy)
            {
                // Disposed only: the month holding the balance date is charged up to it, earlier
                // months run in full, and later months earn nothing.
                if (_valuationBalance.BalanceDate.IsBetween(startDate, endDate, true, true))
                {
                    endDateType = EndDateType.ValuationPoint;
                }
                else if (startDate < _valuationBalance.BalanceDate && endDate < _valuationBalance.BalanceDate)
                {
                    endDateType = EndDateType.EndOfMonth;
                }
                else if (startDate > _valuationBalance.BalanceDate && endDate > _valuationBalance.BalanceDate)
                {
                    return 0;
                }
            }
            else
            {
                endDateType = EndDateType.EndOfMonth;
                // normal months
            }

            // Only ValuationPoint moves the end; EndOfMonth keeps the clipped month end passed in.
            if (endDateType == EndDateType.ValuationPoint)
            {
                endDate = _valuationBalance.BalanceDate;
            }

            var depreciationDateObject = new DepreciationDateObject(startDate, endDate);

            return CalculateDepreciationExpense(depreciationDateObject, endDateType);
        }

        /// <summary>
        /// GetCalculatedEndDate adds one millisecond for ValuationPoint, and for EndOfMonth outside
        /// June, and returns the end as given for DisposedDate.
        /// </summary>
        public enum EndDateType { DisposedDate, ValuationPoint, EndOfMonth }
        /// <summary>
        /// Values match calendar month numbers, so a month integer casts directly to a key; listing
        /// July first has no effect on lookups.
        /// </summary>
        public enum FinancialYearMonths
        {
            July = 7,
            August = 8,
            September = 9,
            October = 10,
            November = 11,
            December = 12,
            January = 1,
            February = 2,
            March = 3,
            April = 4,
            May = 5,
            June = 6,
        }

        /// <summary>
        /// Pairs a span's start with its unadjusted end and derives the end used for counting days.
        /// </summary>
        private class DepreciationDateObject
        {
            private readonly DateTime _depreciationStartDate;
            private readonly DateTime _depreciationEndDate;

            public DepreciationDateObject(DateTime startDate, DateTime endDate)
            {
                _depreciationStartDate = startDate;
                _depreciationEndDate = endDate;
            }

            public DateTime DepreciationStartDate
            {
                get { return _depreciationStartDate; }
            }

            public DateTime OriginalDepreciationEndDate
            {
                get { return _depreciationEndDate; }
            }

            /// <summary>
            /// Example: an end of 31 March 23:59:59.999 with EndOfMonth becomes 1 April 00:00, so a
            /// span from 1 March counts 31 days. In June the end comes back unchanged, so a span
            /// from 1 June counts one millisecond short of 30 days.
            /// </summary>
            public DateTime GetCalculatedEndDate(FinancialYearMonths reportMonth, EndDateType dateType)
            {
                var endDate = _depreciationEndDate;

                var isEndOfFinancialYear = FinancialYearMonths.June == reportMonth;

                if (dateType == EndDateType.EndOfMonth && !isEndOfFinancialYear)
                {
                    endDate = _depreciationEndDate.AddMilliseconds(1);
                }

                if (dateType == EndDateType.ValuationPoint)
                {
                    endDate = _depreciationEndDate.AddMilliseconds(1);
                }

                if (dateType == EndDateType.DisposedDate)
                {
                    return _depreciationEndDate;
                }
                return endDate;
            }
        }
        /// <summary>
        /// Two routes. With no archive rows, it takes a daily rate times the day count, capped at
        /// the written-down value drop over the span. With archive rows, it chains valuation
        /// points, each charging up to the next. Before either, a span whose end date precedes its
        /// start date is rejected.
        /// </summary>
        private double CalculateDepreciationExpense(DepreciationDateObject depreciationDateObject, EndDateType endDateType )
        {
            double dailyDepreciationCharge = 0;
            double userRequestedDepreciationExpense = 0;
            double totalDepreciationExpense = 0;

            var depreciationStartingPoint = depreciationDateObject.DepreciationStartDate;
            var depreciationEndPoint = depreciationDateObject.OriginalDepreciationEndDate;

            //Bug 3557 - Check for Split Date => Make Sure Max Age Check is not impacted (ateempting to call days after the late of use/whatever)
            if (_splitAcqDate != null && depreciationEndPoint.AddMilliseconds(1) == depreciationStartingPoint)
            {
                depreciationEndPoint = depreciationStartingPoint;
            }

            // Compares calendar dates only, so an end earlier in the same day as the start passes.
            if (depreciationEndPoint.Date < depreciationStartingPoint.Date)
            {
                var message = string.Format("Asset '{0}' with component '{1}' has invalid valuation information ", _assetId, _component.ComponentName);
                throw new Exception(message);
            }

            var over100PercentCharge = false;

            // No archive: figures come from the valuation balance when the asset was acquired this
            // year, else from the opening period values. If it was not acquired and no period row
            // exists, rate and cap both stay 0 and the month yields 0.
            if (_archivesRows == null || _archivesRows.Length == 0)
            {
                if (_isAcquiredInFy)
                {
                    // When the opening written-down value is already at or below the residual
                    // value, rate and cap stay 0, so the month yields 0.
                    if (_valuationPeriodDataRow != null && _valuationPeriodDataRow.openWDV <= _valuationPeriodDataRow.openResidualValue)
                    {
                        over100PercentCharge = true;
                    }

                    if (!over100PercentCharge)
                    {
                        dailyDepreciationCharge = _valuationBalance.DailyDep;

                        // WDV is projected from the balance date at the daily rate. The residual
                        // value cancels in the subtraction below, so the cap is just WDV at the
                        // start minus WDV at the end.
                        var wdvValueAtDepStartingPoint = ValuationFunctions.WDVAtGivenDate(depreciationStartingPoint, _valuationBalance.BalanceDate,
                            _valuationBalance.WDV, _valuationBalance.DailyDep, _valuationBalance.ResidualValue);

                        var wdvValueAtEndPoint = ValuationFunctions.WDVAtGivenDate(depreciationEndPoint, _valuationBalance.BalanceDate, _valuationBalance.WDV,
                            _valuationBalance.DailyDep, _valuationBalance.ResidualValue);

                        userRequestedDepreciationExpense = (wdvValueAtDepStartingPoint - _valuationBalance.ResidualValue) -
                                                           (wdvValueAtEndPoint - _valuationBalance.ResidualValue);
                    }
                }
                else if (!_isAcquiredInFy && _valuationPeriodDataRow != null)
                {
                    dailyDepreciationCharge = _valuationPeriodDataRow.openDailyDep;
                    // Projects WDV from the financial year's start, using the opening WDV, daily
                    // rate and residual value.
                    var financialYearStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(_reportFinancialYear);

                    var wdvValueAtDepStartingPoint = ValuationFunctions.WDVAtGivenDate(depreciationStartingPoint, financialYearStartDate,
                        _valuationPeriodDataRow.openWDV, _valuationPeriodDataRow.openDailyDep,
                        _valuationPeriodDataRow.openResidualValue);
                    var wdvValueAtEndPoint = ValuationFunctions.WDVAtGivenDate(depreciationEndPoint, financialYearStartDate,
                        _valuationPeriodDataRow.openWDV, _valuationPeriodDataRow.openDailyDep,
                        _valuationPeriodDataRow.openResidualValue);

                    userRequestedDepreciationExpense = (wdvValueAtDepStartingPoint - _valuationPeriodDataRow.openResidualValue) -
                                                       (wdvValueAtEndPoint - _valuationPeriodDataRow.openResidualValue);
                }

                // With a split date inside the span, days count from the split date, or from the
                // span start when there are several split dates. Example: a daily rate of 10, a
                // split date of 10 March at midnight and an end of 1 April 00:00 give 22 days and
                // 220, returned unless the cap is lower.
                if (_splitAcqDate != null && _splitAcqDate.Value.IsBetween(depreciationStartingPoint, depreciationEndPoint, true, true))
                {
                    depreciationEndPoint = depreciationDateObject.GetCalculatedEndDate((FinancialYearMonths)depreciationStartingPoint.Month, endDateType);

                    var days = _haveMultipleSplitAcqDates ? (depreciationEndPoint - depreciationStartingPoint).TotalDays : (depreciationEndPoint - _splitAcqDate.Value).TotalDays;

                    // Decimal multiplication. Convert.ToDecimal throws OverflowException for NaN,
                    // infinity or values beyond decimal's range.
                    var dailyDep = Convert.ToDecimal(dailyDepreciationCharge) * Convert.ToDecimal(days);

                    totalDepreciationExpense = Convert.ToDouble(dailyDep);

                    var userDepDecimal = Convert.ToDecimal(userRequestedDepreciationExpense);
                    var chargedDecimal = Convert.ToDecimal(totalDepreciationExpense);

                    // Returns the smaller of charge and cap: with a charge of 310 and a cap of
                    // 250, 250 comes back.
                    return chargedDecimal > userDepDecimal
                        ? userRequestedDepreciationExpense
                        : totalDepreciationExpense;
                }
                else
                {
                    // Without a split date in the span, days run from the span start to the
                    // adjusted end.
                    depreciationEndPoint = depreciationDateObject.GetCalculatedEndDate((FinancialYearMonths)depreciationStartingPoint.Month, endDateType);

                    var dailyDep = Convert.ToDecimal(dailyDepreciationCharge) *
                                   Convert.ToDecimal((depreciationEndPoint - depreciationStartingPoint).TotalDays);


                    totalDepreciationExpense = Convert.ToDouble(dailyDep);

                    var userDepDecimal = Convert.ToDecimal(userRequestedDepreciationExpense);
                    var chargedDecimal = Convert.ToDecimal(totalDepreciationExpense);

                    return chargedDecimal > userDepDecimal
                        ? userRequestedDepreciationExpense
                        : totalDepreciationExpense;
                }
            }
            else
            {
                // Archive route: the filter keeps rows valued inside the span plus the
                // latest-timestamped row valued before it.
                var ivdsFilter = FilterArchiveRowsForDateRange(depreciationStartingPoint, depreciationEndPoint).ToList();

                ArchiveValuationInfo[] archive;

                if (ivdsFilter.Count > 0)
                {
                    var list = new List<ArchiveValuationInfo>();
                    foreach (var row in ivdsFilter)
                    {
                        var valDate = row.GetPropertyValue<DateTime>(_component.ValuationDate);
                        var timeStamp = row.GetPropertyValue<DateTime>("_Timestamp");

                        // Any point valued before the span is moved to its start, so the pre-span
                        // row supplies the rate in force when the span opens.
                        if ((valDate < depreciationStartingPoint) && (_splitAcqDate == null || _splitAcqDate != null))
                        {
                            valDate = depreciationStartingPoint;
                        }

                        var val = _valuationBalanceFactory.CreateValuationBalance(row, _component, _assetCategoryMetaData, valDate);
                        var wdv = val.WDV;
                        var resiVal = val.ResidualValue;
                        var rv = val.RV;

                        var archivePoint = new ArchiveValuationInfo(valDate, val.DailyDep, wdv, resiVal, timeStamp, rv);


                        list.Add(archivePoint);
                    }

                    // Sorted by valuation date with timestamp breaking ties, so among points of
                    // equal date the latest timestamp comes last in the chain.
                    archive = list.OrderBy(a => a.ValuationDate).ThenBy(a => a.TimeStamp).ToArray();
                }
                else
                {
                    archive = new ArchiveValuationInfo[0];
                }

                // The unadjusted end is kept for the range tests below, while the adjusted end is
                // used for counting days.
                var originalDepreciationEndDate = depreciationEndPoint;
                depreciationEndPoint = depreciationDateObject.GetCalculatedEndDate((FinancialYearMonths)depreciationStartingPoint.Month, endDateType);

                // Opening-figure path. It is taken when the asset was acquired this year with a
                // split date, or not acquired this year, the period row and its openRV exist, and
                // every archive point lies inside the span as IsBetween judges with both flags
                // false. An empty archive passes this test; a point clamped to the span start
                // fails it, which sends the calculation to the chaining loop.
                if ((_splitAcqDate != null && _isAcquiredInFy || !_isAcquiredInFy) && _valuationPeriodDataRow != null && !_valuationPeriodDataRow.IsopenRVNull() && !archive.Any(archivePointItem => !DateTimeHelper.IsBetween(archivePointItem.ValuationDate, depreciationStartingPoint, originalDepreciationEndDate, false, false) || archivePointItem.ValuationDate < depreciationStartingPoint && archivePointItem.ValuationDate < originalDepreciationEndDate))
                {
                    // Some points lie inside the span and none at its start, so an opening point
                    // at the span start is built from the period's opening figures, letting the
                    // chain cover the whole span.
                    if (archive.Any(archivePointItem => DateTimeHelper.IsBetween(archivePointItem.ValuationDate, depreciationStartingPoint, originalDepreciationEndDate, false, false)))
                    {
                        var financialYearStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(_reportFinancialYear);
                        var wdvValueAtStart = _valuationPeriodDataRow.openDailyDep;
                        var val = ValuationFunctions.WDVAtGivenDate(depreciationStartingPoint, financialYearStartDate, _valuationPeriodDataRow.openWDV, _valuationPeriodDataRow.openDailyDep, _valuationPeriodDataRow.openResidualValue);
                        var resiVal = _valuationPeriodDataRow.openResidualValue;
                        var rv = _valuationPeriodDataRow.openRV;

                        var archiveList = archive.ToList();

                        // Arguments follow the order used when building points above: date, daily
                        // rate, WDV, residual value, timestamp, RV.
                        archiveList.Add(new ArchiveValuationInfo(depreciationStartingPoint, wdvValueAtStart, val, resiVal, FinancialYearHelper.Instance.GetPostRevalAdjTimeStamp(_reportFinancialYear), rv));

                        archive = archiveList.OrderBy(item => item.ValuationDate).ThenBy(item => item.TimeStamp).ToArray();
                    }
                    else
                    {
                        // Reached only with an empty archive, because every point lies inside the
                        // span yet none does. The opening daily rate is charged over the span,
                        // counted from the split date when it lies strictly inside.
                        var openDailyDepreciationCharge = _valuationPeriodDataRow.openDailyDep;
                        double days = 0;
                        if (_splitAcqDate != null && _splitAcqDate.Value.IsBetween(depreciationStartingPoint, originalDepreciationEndDate, false, false))
                        {
                            days = (depreciationEndPoint - Convert.ToDateTime(_splitAcqDate)).TotalDays;
                        }
                        else
                        {
                            days = (depreciationEndPoint - depreciationStartingPoint).TotalDays;
                        }
                        var financialYearStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(_reportFinancialYear);

                        var wdvValueAtStart = ValuationFunctions.WDVAtGivenDate(depreciationStartingPoint, financialYearStartDate, _valuationPeriodDataRow.openWDV, _valuationPeriodDataRow.openDailyDep, _valuationPeriodDataRow.openResidualValue);
                        var wdvAtEnd = ValuationFunctions.WDVAtGivenDate(originalDepreciationEndDate, financialYearStartDate, _valuationPeriodDataRow.openWDV, _valuationPeriodDataRow.openDailyDep, _valuationPeriodDataRow.openResidualValue);
                        // The cap is the WDV drop between the span start and its unadjusted end,
                        // with the residual value cancelling.
                        userRequestedDepreciationExpense = (wdvValueAtStart - _valuationPeriodDataRow.openResidualValue) -
                                                           (wdvAtEnd - _valuationPeriodDataRow.openResidualValue);

                        var maxAllowableAmount = Convert.ToDecimal(userRequestedDepreciationExpense);
                        var dailyDepDecimal = Convert.ToDecimal(openDailyDepreciationCharge) * Convert.ToDecimal(days);
                        totalDepreciationExpense = Convert.ToDouble(dailyDepDecimal);

                        var totalAmount = dailyDepDecimal;
                        return totalAmount > maxAllowableAmount ? userRequestedDepreciationExpense : totalDepreciationExpense;
                    }
                }


                // Chaining: each point charges from its own date up to the next point's date, and
                // the last one up to the adjusted end. Example: points on 1 and 15 March with an
                // end of 1 April add the first point's charge to 15 March and the second's to 1
                // April.
                if (archive.Any())
                {
                    int indexer;
                    for (indexer = 1; indexer < archive.Length; indexer++)
                    {
                        double depExpense = archive[indexer - 1].GetDepreciationExpense(archive[indexer].ValuationDate, _splitAcqDate);
                        totalDepreciationExpense += depExpense;
                    }

                    // After the loop, indexer equals the length, so stepping back picks the last
                    // point. With a single point the loop is skipped and that point covers the
                    // whole span.
                    indexer--;
                    totalDepreciationExpense += archive[indexer].GetDepreciationExpense(depreciationEndPoint, _splitAcqDate);

                    return totalDepreciationExpense;
                }

                // No points, and the opening-figure path was not taken, so the month yields 0.
                return 0;
            }
        }

        /// <summary>
        /// Writes the same value into both dictionaries, overwriting a month already present, so
        /// the two stay identical and a repeated month keeps its latest value.
        /// </summary>
        private void AllocateDepreciationExpenseValue(double depreciationExpense, FinancialYearMonths months)
        {
            if (_monthlyDepreciationExpense.ContainsKey(months))
            {
                _monthlyDepreciationExpense[months] = depreciationExpense;
                AllMonthDepExp[months] = depreciationExpense;
            }
            else
            {
                _monthlyDepreciationExpense.Add(months, depreciationExpense);
                AllMonthDepExp.Add(months, depreciationExpense);
            }
        }

        private int GetNumDaysForMonth(int year, int month)
        {
            return DateTime.DaysInMonth(year, month);
        }

        /// <summary>
        /// Returns rows unsorted; the caller orders them.
        /// </summary>
        private IEnumerable<DataRow> FilterArchiveRowsForDateRange(DateTime depreciationStartingPoint, DateTime depreciationEndPoint)
        {
            IList<DataRow> itemsWithinOrAfterStartDate = new List<DataRow>();
            IList<DataRow> itemsWithinEndDate = new List<DataRow>();

            foreach (var row in _archivesRows)
            {
                var valDate = row.GetPropertyValue<DateTime>(_component.ValuationDate);
                // A row valued on the financial year's end date is dropped when its timestamp is
                // later than the period's close timestamp. It is kept when no period row exists or
                // the close timestamp is DateTime.MinValue.
                var finYearEnd = FinancialYearHelper.Instance.GetFinancialYearEndDate(_reportFinancialYear);

                if (valDate.Date == finYearEnd.Date)
                {
                    if (_valuationPeriodDataRow != null)
                    {
                        var closeTimestamp = _valuationPeriodDataRow.ValuationPeriodsRow.GetClose1Timestamp();
                        if (closeTimestamp != DateTime.MinValue)
                        {
                            var currentTimestamp = row.GetPropertyValue<DateTime>("_Timestamp");
                            var compareTimesatmp = DateTime.Compare(closeTimestamp, currentTimestamp);
                            // Compare is negative when the close timestamp comes before the row's
                            // timestamp.
                            if (compareTimesatmp < 0)
                            {
                                continue;
                            }
                        }
                    }
                }

                var finYearStart = FinancialYearHelper.Instance.GetFinancialYearStartDate(_reportFinancialYear);
                // Rows valued before the financial year start are ignored entirely, as are rows
                // valued after the span end.
                if (valDate >= finYearStart)
                {
                    //Get the items that are greater than or equal to the start of the depreciation period and less than or equal to the end of the depreciation period.
                    if (valDate.IsBetween(depreciationStartingPoint, depreciationEndPoint, true, true))
                    {
                        itemsWithinOrAfterStartDate.Add(row);
                    }
                    //Get the archive items before the start of the depreciation period.
                    else if (valDate < depreciationStartingPoint && valDate < depreciationEndPoint)
                    {
                        itemsWithinEndDate.Add(row);
                    }
                }
            }

            // Only one pre-span row survives: the one with the latest _Timestamp, not the one with
            // the latest valuation date.
            if (itemsWithinEndDate.Count > 0)
            {
                itemsWithinOrAfterStartDate.Add(itemsWithinEndDate.OrderByDescending(item => item.GetPropertyValue<DateTime>("_Timestamp")).FirstOrDefault());
            }

            return itemsWithinOrAfterStartDate;
        }
    }
}
