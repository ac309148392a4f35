/*
 * Maps reporting periods 1 to 12 of a year starting in July onto calendar months, using parallel
 * arrays indexed by period minus one. GetMonths turns a period range into Month objects carrying
 * the calendar year, and each Month derives its start and end dates. CompareMonthNameShort orders
 * short names by their position in the reporting year.
 */
namespace MyData.MyWork.Reports.ESC
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// This class is to return the months as defined by ESC
    /// </summary>
    public class MonthlyReportDateHelper
    {
        /// <summary>
        /// Period 1 is July (7) and period 7 is January (1). All three arrays must stay aligned,
        /// and periods must lie in 1..12 because they index them.
        /// </summary>
        public static int[] MonthNumbers = new[] {7, 8, 9, 10, 11, 12, 1, 2, 3, 4, 5, 6};

        public static string[] MonthNamesFull = new[]
                                                {
                                                    "July", "August", "September", "October", "November", "December",
                                                    "January", "February", "March", "April", "May", "June"
                                                };

        public static string[] MonthNamesShort = new[]
                                                 {
                                                     "Jul", "Aug", "Sep", "Oct", "Nov", "Dec", "Jan", "Feb", "Mar",
                                                     "Apr", "May", "Jun"
                                                 };

        public static IEnumerable<IMonth> GetMonths(int postingYear, int startPeriod, int endPeriod)
        {
            // The year of posting year Y runs July to June: periods 1 to 6 fall in Y-1 and periods
            // 7 to 12 in Y. A range starting at 8 begins in Y; one starting at 3 begins in Y-1 and
            // switches to Y on reaching period 7.
            var year = startPeriod > 6 ? postingYear : postingYear - 1;
            var monthList = new List<Month>();
            for (var period = startPeriod; period <= endPeriod; period++)
            {
                if (period == 7)
                {
                    year = postingYear;
                }
                var month = new Month
                            {
                                Year = year,
                                MonthNumber = MonthNumbers[period - 1],
                                Period = period,
                                NameFull = MonthNamesFull[period - 1],
                                NameShort = MonthNamesShort[period - 1]
                            };

                monthList.Add(month);
            }

            return monthList;
        }

        /// <summary>
        /// Nulls sort after names. A name not in the list gets index -1 and sorts before every
        /// known name. For example, "Dec" (5) against "Jan" (6) returns -1, so December comes
        /// before January.
        /// </summary>
        internal static int CompareMonthNameShort(object month1, object month2)
        {
            if (month1 == null && month2 == null) return 0;
            if (month1 == null) return +1;
            if (month2 == null) return -1;

            var monthNames = MonthNamesShort.ToList();
            int month1Index = monthNames.IndexOf(month1.ToString());
            int month2Index = monthNames.IndexOf(month2.ToString());
            if (month1Index == month2Index) return 0;
            // After the equality check, <= acts as <.
            if (month1Index <= month2Index) return -1;
            return +1;
        }

        public class Month : IMonth
        {
            public int Year { get; set; }
            public int MonthNumber { get; set; }
            public int Period { get; set; }
            public string NameFull { get; set; }
            public string NameShort { get; set; }
            /// <summary>
            /// The first day of the calendar month. Year and MonthNumber must form a valid date.
            /// </summary>
            public DateTime StartDate
            {
                get { return new DateTime(Year, MonthNumber, 1); }
            }
            public DateTime EndDate
            {
                // The first day of the following month, so December rolls into January of the next
                // year. Ranges using it span exactly one month.
                get { return StartDate.AddMonths(1); }
            }
        }
    }
}
