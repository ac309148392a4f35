/*
 * Extends IAsset with read-only lookup details: category label, start and end chainage as nullable
 * doubles, allocation, asset class and type levels, financial classes, job number and cost code.
 */
using System;
using MyData.Data;

namespace MyData.MyWork.Interfaces
{
    public interface ILookupAsset : IAsset
    {
         String AssetCategoryLabel { get; }
         double? StartChainage { get; }
         double? EndChaiange { get; }
         String Allocation { get; }
         String AssetSubClass { get; }
         String AssetType { get; }
         String AssetSubType { get; }
         String FinancialClass { get; }
         String FinancialSubClass { get; }
         String JobNumber { get; }
         String CostCode { get; }
    }
}
