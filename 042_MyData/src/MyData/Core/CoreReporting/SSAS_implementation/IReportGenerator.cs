/*
 * Unlike the void generation delegates, this returns the report data as a DataSet for one
 * category, filter and statement date. It also names the ReportType it serves.
 */
using System.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services.SSASReporting.Interfaces;
using MyData.Core.CoreReporting.Data;
using System;

namespace MyData.Core.CoreReporting.SSAS_implementation
{
    public interface IReportGenerator
    {
        ReportType ReportType { get; }

        DataSet GenerateReportData(IAssetCategoryMetadata assetCategory, IReportFilter reportFilter, DateTime statementDate);
    }
}
