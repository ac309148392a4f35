/*
 * Turns a start date and a span of years into a day-and-month start and end. The end falls one day
 * before the anniversary. For example, 15 Mar 2020 with 1 year ends on 14 Mar 2021. The two flags
 * then say whether that end lies in the start's year and month.
 */
using System;

namespace MyData.Components.ValuationPeriod
{
    public class ValuationRange : IValuationRange
    {
        public ValuationRange(DateTime startDate, int yearRange)
        {
            StartPeriod = new Period(startDate.Day, startDate.Month);

            var startYear = startDate.Year;
            // For 29 Feb 2020 with 1 year, AddYears gives 28 Feb 2021 and no day is subtracted.
            // For 1 Jan 2020 with 1 year, the range ends on 31 Dec 2020.
            var endDate = startDate.AddYears(yearRange).AddDays(CalculateDayDifference(startDate));
            
            EndPeriod = new Period(endDate.Day, endDate.Month);

            // For 1 Jan 2020 with 1 year, the end is 31 Dec 2020, so this is true.
            WithinSameYear = (startYear == endDate.Year);
            // Only months are compared, so 15 Mar 2020 to 14 Mar 2021 counts as the same month.
            WithinSameMonth = (StartPeriod.Month == EndPeriod.Month);
        }

        public Period StartPeriod { get; private set; }
        public Period EndPeriod { get; private set; }
        public bool WithinSameYear { get; private set; }
        public bool WithinSameMonth { get; private set; }

        int CalculateDayDifference(DateTime date)
        {
            if(!IsLeapYearDate(date))
            {
                // normal date - end one day before the anniversary
                return -1;    
            }

            // 29 February - no difference
            return 0;
        }

        bool IsLeapYearDate(DateTime date)
        {
            return DateTime.IsLeapYear(date.Year)
                && date.Month == 2
                && date.Day == 29;
        }
    }
}
