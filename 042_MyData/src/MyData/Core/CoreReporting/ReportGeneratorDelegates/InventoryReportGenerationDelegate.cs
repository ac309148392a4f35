/*
 * Signature of a void routine that fills an InventoryReportDataSet for one asset category from a
 * filter alone, with no statement date.
 */
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.CoreReporting.ReportGeneratorDelegates
{
    public delegate void InventoryReportGenerationDelegate(IAssetCategoryMetadata assetCategory, InventoryReportDataSet dataSet, IReportFilter filter);
}
