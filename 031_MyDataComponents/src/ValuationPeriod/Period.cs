/*
 * A day and month with no year, set once in the constructor and not checked for range.
 */
namespace MyData.Components.ValuationPeriod
{
    public class Period
    {
        public Period(int day, int month)
        {
            Day = day;
            Month = month;
        }

        public int Day { get; private set; }
        public int Month { get; private set; }
    }
}
