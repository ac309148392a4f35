/*
 * Exposes ClosingDifferenceCalculator.Create as a virtual instance method, so a subclass can
 * override it to supply a different calculator. It takes a FinancialReportsAsset and passes that
 * asset's AssetRow on, with every other argument forwarded unchanged.
 */
using Cysalix.Common.Util;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Financials;
using MyData.Components.ValuationPeriod;
using System;
using static MyData.Components.ValuationPeriod.Data.ValuationPeriodDataSet;
using System.Data;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.CoreReporting.Calculator_Helpers
{
    public class ClosingDifferenceCalculatorFactory
    {
        public virtual ClosingDifferenceCalculator Create(IAssetCategoryMetadata assetCategory, ValuationComponentDescriptor component, DateTime statementDate,
            FinancialReportsAsset asset, IAssetDisposalManager disposalManager, ValuationPeriod_DataRow valuationData, DataRow[] archivesRows, ValuationBalanceFactory valuationBalanceFactory, ISplitMergeAssociationManager splitMergeAssociationManager, double indexationPercentage)
        {
          // asset must not be null. A null AssetRow makes Create return an InvalidCalculator.
          return  ClosingDifferenceCalculator.Create(assetCategory, component, statementDate, asset.AssetRow, disposalManager, valuationData, archivesRows, valuationBalanceFactory, splitMergeAssociationManager, indexationPercentage);
        }
    }
}
