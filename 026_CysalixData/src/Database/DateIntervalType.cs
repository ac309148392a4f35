/*
 * Lists date interval units, from Year down to Second.
 */
namespace Cysalix.Data.Database
{
    public enum DateIntervalType
    {
        Year,
        Quarter,
        Month,
        DayOfYear,
        Day,
        Week,
        Hour,
        Minute,
        Second
    }
}
