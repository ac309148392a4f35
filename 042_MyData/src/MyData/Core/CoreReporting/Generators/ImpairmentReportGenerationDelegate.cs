/*
 * Signature of a void routine that fills an ImpairmentReportDataSet for one asset category. Here
 * the filter comes before the dataset, unlike most generation delegates.
 */
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Data;
using System;

namespace MyData.Core.CoreReporting.Generators
{
    public delegate void ImpairmentReportGenerationDelegate(IAssetCategoryMetadata assetCategory, IReportFilter reportFilter, ImpairmentReportDataSet dataSet, DateTime statementDate);
}
