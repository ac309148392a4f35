/*
 * Checks TaxationCalculator over the year from 1 July 2020 to 30 June 2021 against a one-component
 * Taxation row, and checks the report culture terms. Component builds every row with a 1000 base
 * value, no residual and a ten-year prime-cost life. Only the effective date, write-off date and
 * sale proceeds change from test to test. Create takes the year's bounds and the row, and the
 * tests then read its flags and its opening, closing and write-off figures.
 */
using System;
using System.Data;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;
using MyData.Core.Terminology;
using Xunit;

namespace MyData.Core.Tests
{
    public class TaxationTests
    {
        private static readonly DateTime Start = new DateTime(2020, 7, 1);
        private static readonly DateTime End = new DateTime(2021, 6, 30);

        /// <summary>A Taxation list of an asset as the report reads it: one component.</summary>
        private static DataRow Component(DateTime effectiveDate, object writeOffDate, int saleProceeds)
        {
            // The writeOffDate column is typed DateTime, so DBNull.Value in it means the component
            // has no write-off.
            var table = new DataTable("Taxation")
            {
                Columns =
                {
                    { "uniqueID", typeof(int) }, { "componentName", typeof(string) }, { "depreciationModel", typeof(string) },
                    { "baseValue", typeof(double) }, { "residualPercentage", typeof(double) }, { "depreciableValue", typeof(double) },
                    { "effectiveLife", typeof(int) }, { "effectiveDate", typeof(DateTime) }, { "writeOffDate", typeof(DateTime) },
                    { "saleProceeds", typeof(double) }, { "taxationAcquisitionType", typeof(string) }
                }
            };
            // Rows.Add returns the new row still attached to its table. The int sale proceeds are
            // stored in the double column.
            return table.Rows.Add(7, "Deck", "Prime Cost", 1000.0, 0.0, 1000.0, 10, effectiveDate, writeOffDate, saleProceeds, "Purchase");
        }

        [Fact]
        public void TaxationRowsCarryTheYearsDepreciationOfAComponent()
        {
            // Effective on 1 July 2015, the component is five years into its ten-year life when
            // the year opens.
            var component = Component(new DateTime(2015, 7, 1), DBNull.Value, 0);
            var calculator = TaxationCalculator.Create(Start, End, component);

            Assert.True(calculator.IsValid);
            Assert.False(calculator.IsAddition);
            Assert.Equal(1000, calculator.OpeningRV);
            Assert.Equal(1000, calculator.ClosingRV);
            // Prime cost over ten years: half gone by the year's start, a tenth more by its end.
            Assert.InRange(calculator.OpeningWDV, 499, 501);
            Assert.InRange(calculator.ClosingWDV, 399, 401);
            // Depreciation equals the fall in written-down value, about 500 − 400 = 100, compared
            // to six decimal places.
            Assert.Equal(calculator.OpeningWDV - calculator.ClosingWDV, calculator.Depreciation, 6);

            var dataSet = new TaxationDataSet();
            // The new row takes its component values from the source row under capitalised column
            // names. The four strings are passed as they stand.
            var row = dataSet.Taxation.CreateRow(dataSet, component, "BR1", "Bridges", "Bridge 1", "S1");
            row.ValueType = "Depreciation";
            row.Value = calculator.Depreciation;
            dataSet.Taxation.AddTaxationRow(row);
            Assert.Equal("Deck", dataSet.Taxation[0]["ComponentName"]);
            Assert.Equal(1000.0, dataSet.Taxation[0]["BaseValue"]);
            Assert.Equal(new DateTime(2015, 7, 1), dataSet.Taxation[0]["EffectiveDate"]);
        }

        [Fact]
        public void WrittenOffComponentGivesItsProfitOrLoss()
        {
            // Written off on 31 December 2020, half way through the year: the opening value of
            // about 500 loses about 50, so about 450 is written off. Proceeds of 300 give 300 −
            // 450, a loss of about 150.
            var calculator = TaxationCalculator.Create(Start, End, Component(new DateTime(2015, 7, 1), new DateTime(2020, 12, 31), 300));

            Assert.True(calculator.IsWriteOff);
            Assert.Equal(0, calculator.ClosingRV);
            Assert.Equal(0, calculator.ClosingWDV);
            Assert.InRange(calculator.WriteOff, 449, 451);
            Assert.Equal(300 - calculator.WriteOff, calculator.ProfitLoss, 6);
        }

        [Fact]
        public void ComponentWrittenOffBeforeTheYearIsNotReported()
        {
            // A write-off on 1 January 2019 falls before the year's start, so the row is not valid
            // for this year.
            Assert.False(TaxationCalculator.Create(Start, End, Component(new DateTime(2010, 7, 1), new DateTime(2019, 1, 1), 0)).IsValid);
        }

        [Fact]
        public void TheCanadianReportCultureRenamesTheDepreciationReportsTerms()
        {
            // The "ca" culture renames the Depreciation Report's terms. An unknown culture throws
            // exactly Exception, because Assert.Throws does not accept derived types.
            CultureReport terms = ReportCultureHelper.GetReportCultures("Depreciation Report", "ca");

            Assert.Equal("Capital Cost Allowance Report", terms.Title);
            Assert.Equal("Undepreciated Capital Cost", terms.WDV_TYPE);
            Assert.Throws<Exception>(() => ReportCultureHelper.GetReportCultures("Depreciation Report", "xx"));
        }
    }
}
