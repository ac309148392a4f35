/*
 * Signature of a void routine that fills an ExternalValuationDetailsDataSet for one asset
 * category, given a report filter and a statement date.
 */
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.SSAS_implementation;
using System;

namespace MyData.Core.CoreReporting.ReportGeneratorDelegates
{
    public delegate void ExternalValuationDetailsReportDelegate(IAssetCategoryMetadata assetCategory, ExternalValuationDetailsDataSet dataSet, IReportFilter filter, DateTime statementDate);
}
