/*
 * Signature of a void routine that fills an AssetMissingOpeningBalanceDataSet for one asset
 * category at a statement date, with no report filter passed.
 */
using System;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.CoreReporting.Generators
{
    public delegate void AssetMissingOpeningBalanceDelegate(IAssetCategoryMetadata assetCategory, AssetMissingOpeningBalanceDataSet dataSet, DateTime statementDate);
}
