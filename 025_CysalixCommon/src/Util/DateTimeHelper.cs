/*
 * Extension methods that test whether a DateTime falls in a range whose ends are each inclusive or
 * exclusive, and that snap a value to the start of its day or to a fixed time near its end.
 */
using System;

namespace Cysalix.Common.Util
{
    public static class DateTimeHelper 
    {
        public static bool IsBetween(this DateTime dateTime, DateTime startDate, DateTime endDate, 
            bool startDateInclusive = true, bool endDateInclusive = true)
        {
            if (startDate > endDate)
                return false;

            // Equal bounds describe a single instant: both inclusive matches only that instant,
            // and both exclusive matches nothing.
            if (startDate == endDate && (startDateInclusive != endDateInclusive))
                throw new ArgumentException("Conflicting logic. Start and end date are the same, inclusive option must be the same.");

            if (startDateInclusive)
            {
                if (dateTime < startDate) return false;
            }
            else
            {
                if (dateTime <= startDate) return false;
            }

            if (endDateInclusive)
            {
                if (dateTime > endDate) return false;
            }
            else
            {
                if (dateTime >= endDate) return false;
            }

            return true;
        }

        public static DateTime ToEndOfDay(this DateTime dateTime)
        {
            // Date keeps the Kind and drops the time of day, so the result is midnight plus
            // 23:59:59.999 of the same day.
            return dateTime.Date.Add(new TimeSpan(0, 23, 59, 59, 999));
        }

        public static DateTime ToEndOfDay997Milliseconds(this DateTime dateTime)
        {
            return dateTime.Date.Add(new TimeSpan(0, 23, 59, 59, 997));
        }

        public static DateTime ToEndOfDay983Milliseconds(this DateTime dateTime)
        {
            return dateTime.Date.Add(new TimeSpan(0, 23, 59, 59, 983));
        }

        public static DateTime ToStartofDay(this DateTime dateTime)
        {
            return dateTime.Date;
        }
    }
}
