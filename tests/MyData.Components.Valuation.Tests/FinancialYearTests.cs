/*
 * Checks the financial year helper once a valuation period is open. A year is numbered by the
 * calendar year in which it ends, and it runs from its start day to the end of the day before the
 * next start. The post-revaluation adjustment stamp of a year comes after its pre-revaluation one.
 * A second test shows that the period manager, built over an empty ValuationPeriods table, throws
 * on Initialise rather than starting.
 */
using System;
using MyData.Components.ValuationPeriod;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Components.Valuation.Tests
{
    public class FinancialYearTests
    {
        [Fact]
        public void ADateBelongsToTheFinancialYearItsPeriodEndsIn()
        {
            Valuation.OpenFinancialYear(new DateTime(2020, 7, 1));
            var helper = FinancialYearHelper.Instance;

            Assert.Equal(2021, helper.CurrentFinancialYear);
            // The day before the opened period starts falls in the previous year, while the start
            // day itself opens the current one.
            Assert.Equal(2020, helper.GetFinancialYear(new DateTime(2020, 6, 30)));
            Assert.Equal(2021, helper.GetFinancialYear(new DateTime(2020, 7, 1)));
            Assert.Equal(new DateTime(2020, 7, 1), helper.GetFinancialYearStartDate(new DateTime(2021, 6, 30)));
            Assert.Equal(new DateTime(2021, 6, 30), helper.CurrentEndDate.Date);
            Assert.False(helper.WithInFinancialYear(new DateTime(2020, 6, 30, 23, 59, 0)));
            Assert.True(helper.WithInFinancialYear(new DateTime(2020, 7, 1)));
            Assert.True(helper.WithInFinancialYear(new DateTime(2021, 6, 30, 23, 59, 0)));
            Assert.True(helper.GetPostRevalAdjTimeStamp(2021) > helper.GetPreRevalAdjTimeStamp(2021));
        }

        [Fact]
        public void WithoutAValuationPeriodTheManagerRefusesToStart()
        {
            var database = Valuation.Database(ShippedSchema.Table("ValuationPeriods"));
            ValuationPeriodManager.Instance = new ValuationPeriodManager(database);

            var error = Assert.Throws<Exception>(() => ValuationPeriodManager.Instance.Initialise(new Services.AssetRegisterService(new EmptyIndex())));
            Assert.Contains("Valuation period table is empty", error.Message);
        }

        /// <summary>
        /// An asset index with no categories, which is enough to give the register service
        /// something to build from.
        /// </summary>
        private class EmptyIndex : Component.IAssetIndexParser
        {
            public System.Collections.Generic.IDictionary<string, AssetRegister.Data.Metadata.IAssetCategoryMetadata> GenerateAssetDictionary()
            {
                return new System.Collections.Generic.Dictionary<string, AssetRegister.Data.Metadata.IAssetCategoryMetadata>();
            }
        }
    }
}
