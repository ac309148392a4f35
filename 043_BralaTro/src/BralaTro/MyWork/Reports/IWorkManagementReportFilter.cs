using BralaTro.Components.AssetRegister.Data.Metadata;
using BralaTro.Core.CoreReporting.Data;

namespace BralaTro.MyWork.Reports
{
    /// <summary>
    /// Adds work document and asset category selections on top of the shared report filter.
    /// </summary>
    public interface IWorkManagementReportFilter : IReportFilter
    {
        int[] SelectedWorkDocumentID { get; }
        IAssetCategoryMetadata[] SelectedAssetCategories { get; }
    }
}
