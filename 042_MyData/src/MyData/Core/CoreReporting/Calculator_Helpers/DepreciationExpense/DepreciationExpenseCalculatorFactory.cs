/*
 * Builds depreciation expense calculators through the IDepreciationExpenseCalculatorFactory
 * interface. Its one method constructs a DepreciationExpenseCalculator from the asset, archive,
 * valuation-period and balance inputs it receives, and does no work of its own.
 */
using System.Data;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Financials;
using static MyData.Components.ValuationPeriod.Data.ValuationPeriodDataSet;
using System;

namespace MyData.Core.CoreReporting.Calculator_Helpers.DepreciationExpense
{
  public class DepreciationExpenseCalculatorFactory : IDepreciationExpenseCalculatorFactory
  {
    /// <summary>
    /// Each argument is passed unchanged and in the same order to the DepreciationExpenseCalculator
    /// constructor. The method is virtual, so a subclass can return another calculator. The last
    /// three parameters default to no end date, no split acquisition date and false.
    /// </summary>
    public virtual IDepreciationExpenseCalculator CreateDepreciationExpenseCalculator(
      IAssetCategoryMetadata assetCategoryMetaData,
      string assetID, 
      DataRow[] archivesRows,
      ValuationBalanceFactory valuationBalanceFactory, 
      ValuationPeriod_DataRow valuationPeriodData, 
      bool isAcquiredInFY, 
      bool isDisposedInFY, 
      IValuationBalance valuationBalance, 
      ValuationComponentDescriptor component,
      int reportFinancialYear, 
      DateTime? endDate = null,
      DateTime? splitAcqDate = null,
      bool haveMultipleSplitAcqDates = false)
    {
      var depreciationExpenseCalculator = new DepreciationExpenseCalculator(
      assetCategoryMetaData, 
      assetID, 
      archivesRows,
      valuationBalanceFactory,
      valuationPeriodData,
      isAcquiredInFY,
      isDisposedInFY,
      valuationBalance,
      component,
      reportFinancialYear,
      endDate, 
      splitAcqDate,
      haveMultipleSplitAcqDates);
      return depreciationExpenseCalculator;
    }
  }
}
