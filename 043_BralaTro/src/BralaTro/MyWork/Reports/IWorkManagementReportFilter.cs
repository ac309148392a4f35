/*
 * Extends the core report filter with the selected work document IDs and the selected asset
 * categories.
 */
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Data;

namespace MyData.MyWork.Reports
{
    public interface IWorkManagementReportFilter : IReportFilter
    {
        int[] SelectedWorkDocumentID { get; }
        IAssetCategoryMetadata[] SelectedAssetCategories { get; }
    }
}
