/*
 * Rounds a DateTime so its millisecond count ends in 0, 3 or 7. It also builds a before/after pair
 * of such rounded times six milliseconds apart. CalculateSQLDateTime does the rounding, and the
 * other two methods feed it either the current time or an operation time.
 */
using System;
using System.Globalization;

namespace Cysalix.Data.Database
{
    public class SQLTimeStampMillisecondCalculator : ISQLTimeStampMillisecondCalculator
    {
        private const int milliSecondDiff = 6;

        #region Methods
        /// <summary>
        /// The result depends on the last decimal digit of Millisecond. A digit of 1, 4 or 8 steps
        /// down one, 2, 6 or 9 steps up one, 5 steps up two, and 0, 3 or 7 stays. For example, 125
        /// becomes 127, and 999 rolls over to 000 of the next second.
        /// </summary>
        public DateTime CalculateSQLDateTime(DateTime actualDateTime)
        {
            int msVal = actualDateTime.Millisecond;

            string hundredVal = Convert.ToString(msVal);
            string lastDigit = hundredVal.Substring(hundredVal.Length - 1);
            string val = lastDigit;
            switch (val)
            {
                case "1":
                case "4":
                case "8":
                    return actualDateTime.Subtract(_oneMillisecond);
                case "2":
                case "6":
                case "9":
                    return actualDateTime.AddMilliseconds(1);
                case "5":
                    return actualDateTime.AddMilliseconds(2);
                default:
                    return actualDateTime;
            }
        }

        public DateTime GetDateTimeNowInSQL()
        {
            return CalculateSQLDateTime(DateTime.Now);
        }

        public BeforeAfterTimes GetBeforeAndAfterTimestamp(DateTime operationTimestamp)
        {
            var after = CalculateSQLDateTime(operationTimestamp);
            // The earlier bound is taken six milliseconds back and rounded again; for example, 127
            // gives 121, which rounds down to 120.
            var before = after.AddMilliseconds(-1 * milliSecondDiff);
            var beforeSQLValue = CalculateSQLDateTime(before);
            return new BeforeAfterTimes(after, beforeSQLValue);
        }
        #endregion Methods

        #region Fields
        private readonly CultureInfo _australiaCulture = new CultureInfo("en-AU");
        private readonly TimeSpan _oneMillisecond = new TimeSpan(0, 0, 0, 0, 1);

        #endregion Fields

    }
}
