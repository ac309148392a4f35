/*
 * Signature of a void routine that fills a ReconciledDetailsDataSet for one asset category, given
 * a filter and a statement date.
 */
using System;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.CoreReporting.ReportGeneratorDelegates
{
    public delegate void ReconciledDetailsGenerationDelegate(IAssetCategoryMetadata assetCategory, ReconciledDetailsDataSet dataSet, IReportFilter filter, DateTime statementDate);
}
