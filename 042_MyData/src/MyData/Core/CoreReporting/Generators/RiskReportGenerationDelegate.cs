/*
 * Signature of a void routine that fills a RiskRegisterReportDataSet for one asset category, given
 * a report filter and a statement date.
 */
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Data;
using System;

namespace MyData.Core.CoreReporting.Generators
{
    public delegate void RiskReportGenerationDelegate(IAssetCategoryMetadata assetCategory, RiskRegisterReportDataSet dataSet, IReportFilter filter, DateTime statementDate);
}
