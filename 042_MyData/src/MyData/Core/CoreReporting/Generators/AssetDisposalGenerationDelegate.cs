/*
 * Signature of a void routine that fills an AssetDisposalDataSet for one asset category, given a
 * report filter and a statement date.
 */
using System;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.CoreReporting.Generators
{
    public delegate void AssetDisposalGenerationDelegate(IAssetCategoryMetadata assetCategory, AssetDisposalDataSet dataSet, IReportFilter filter, DateTime statementDate);
}
