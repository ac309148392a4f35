/*
 * Signature of a void routine that fills a NamfRatioDataSet for one asset category.
 * XtraNamfRatioReportEngine runs a list of these against one shared dataset.
 */
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Data;
using System;

namespace MyData.Core.CoreReporting.Generators
{
    public delegate void NamfRatioReportGenerationDelegate(IAssetCategoryMetadata assetCategory, NamfRatioDataSet dataSet, IReportFilter filter, DateTime statementDate);

}
