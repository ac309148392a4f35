/*
 * Contract that returns metadata for the asset categories that support meter-based PM.
 */
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using System.Collections.Generic;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Interface
{
    public interface IPMService
    {
        IEnumerable<IAssetCategoryMetadata> GetAllPmMetreSupportedAssetCategories();
    }
}
