/*
 * Signature of a void routine that fills an AssetAdditionDataSet for one asset category, given a
 * report filter and a statement date.
 */
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Data;
using System;

namespace MyData.Core.CoreReporting.Generators
{
    public delegate void AssetAdditionReportGenerationDelegate(IAssetCategoryMetadata assetCategories, AssetAdditionDataSet dataSet, IReportFilter filter, DateTime statementDate);
}
