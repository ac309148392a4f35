/*
 * Returns only the asset categories from the asset register service that support PM meters, with
 * IsPmMetreSupported acting as the filter.
 */
using System.Collections.Generic;
using System.Linq;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Service
{
    public class PMService : IPMService
    {
        readonly IAssetRegisterService _assetRegisterService;

        public PMService(IAssetRegisterService assetRegisterService)
        {
            _assetRegisterService = assetRegisterService;
        }

        public IEnumerable<IAssetCategoryMetadata> GetAllPmMetreSupportedAssetCategories()
        {
            // ToList runs the query once and returns a snapshot, not a lazy query over the
            // service.
            return (from assetCategory in _assetRegisterService.GetAllAssetCategories()
                    where assetCategory.IsPmMetreSupported
                    select assetCategory).ToList();
        }
    }
}
