/*
 * Signature of a void routine that fills a CapitalWorksReportDataSet for one asset category from a
 * filter alone, with no statement date.
 */
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.CoreReporting.Generators
{
    public delegate void CapitalWorksGenerationDelegate(IAssetCategoryMetadata assetCategory, CapitalWorksReportDataSet dataSet, IReportFilter filter);
}
