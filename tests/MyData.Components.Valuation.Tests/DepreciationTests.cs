using System;
using MyData.Components.Financials;
using Xunit;

namespace MyData.Components.Valuation.Tests
{
    /// <summary>
    /// A made-up asset of 10,000 with a ten year effective life, bought on the first day of the
    /// 2021 financial year (1 July 2020), valued on either side of that year's end.
    /// </summary>
    public class DepreciationTests
    {
        private static readonly DateTime Effective = new DateTime(2020, 7, 1);

        [Fact]
        public void DiminishingValueDepreciatesTheYearStartValueSoTheDailyAmountFallsAfterTheYearEnd()
        {
            Valuation.OpenFinancialYear(Effective);
            const string type = "Diminishing Value";

            // Rate 2 over 10 years: a fifth of the year's start value a year.
            double firstYearDaily = AgeBasedFunctions.CurrentDailyDepreciationAtDate(type, new DateTime(2021, 6, 30), Effective, DateTime.MinValue, 10, 10000);
            Assert.Equal(10000 / 365.0 * 0.2, firstYearDaily, 6);
            double lastDayValue = AgeBasedFunctions.WDVAtDate(type, new DateTime(2021, 6, 30), Effective, 10, 10000, 0);
            Assert.Equal(10000 - 364 * firstYearDaily, lastDayValue, 6);

            // The next year starts from the value left after a whole year.
            double secondYearStart = 10000 - 365 * firstYearDaily;
            double secondYearDaily = AgeBasedFunctions.CurrentDailyDepreciationAtDate(type, new DateTime(2021, 7, 1), Effective, DateTime.MinValue, 10, 10000);
            Assert.Equal(secondYearStart / 365.0 * 0.2, secondYearDaily, 6);
            Assert.True(secondYearDaily < firstYearDaily);
            Assert.Equal(secondYearStart - 9 * secondYearDaily, AgeBasedFunctions.WDVAtDate(type, new DateTime(2021, 7, 10), Effective, 10, 10000, 0), 6);
        }

        [Fact]
        public void PrimeCostDepreciatesTheSameEveryDayAndStopsAtTheResidualValue()
        {
            Valuation.OpenFinancialYear(Effective);
            const string type = "Prime Cost";

            double daily = AgeBasedFunctions.CurrentDailyDepreciationAtDate(type, new DateTime(2021, 7, 1), Effective, DateTime.MinValue, 10, 10000);
            Assert.Equal(10000 / 3650.0, daily, 6);
            Assert.Equal(10000 - 365 * daily + 500, AgeBasedFunctions.WDVAtDate(type, new DateTime(2021, 7, 1), Effective, 10, 10000, 500), 6);
            Assert.Equal(500, AgeBasedFunctions.WDVAtDate(type, new DateTime(2040, 1, 1), Effective, 10, 10000, 500), 6);
            Assert.Equal(10000, AgeBasedFunctions.WDVAtDate(type, new DateTime(2020, 6, 30), Effective, 10, 10000, 0), 6);
            Assert.Equal(0, AgeBasedFunctions.WDVAtDate("no such method", new DateTime(2021, 7, 1), Effective, 10, 10000, 0));
        }
    }
}
