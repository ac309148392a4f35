/*
 * Declares a factory that builds an IDepreciationExpenseCalculator for one asset and valuation
 * component in a report financial year. It works from category metadata, archive rows, a valuation
 * period row, the valuation balances and flags for acquisition or disposal in the year.
 */
using System;
using System.Data;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Financials;
using MyData.Components.ValuationPeriod.Data;

namespace MyData.Core.CoreReporting.Calculator_Helpers.DepreciationExpense
{
    public interface IDepreciationExpenseCalculatorFactory
    {
        /// <summary>
        /// endDate and splitAcqDate default to null and haveMultipleSplitAcqDates to false, so
        /// callers without split acquisition data can omit all three.
        /// </summary>
        IDepreciationExpenseCalculator CreateDepreciationExpenseCalculator(IAssetCategoryMetadata assetCategoryMetaData,
            string assetID, DataRow[] archivesRows, ValuationBalanceFactory valuationBalanceFactory,
            ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodData, bool isAcquiredInFY, bool isDisposedInFY, 
            IValuationBalance valuationBalance, ValuationComponentDescriptor component, int reportFinancialYear, 
            DateTime? endDate = null, DateTime? splitAcqDate = null, bool haveMultipleSplitAcqDates = false);
    }
}
