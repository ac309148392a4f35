using System.Data.Common;
using Cysalix.Data.Database;
using MyData.Components.Services;

namespace MyData.Components.ValuationPeriod
{
    /// <summary>
    /// Reloads the current period's balances of a category after its archives change (a split
    /// archives the parent and the new assets).
    /// </summary>
    public class ValuationPeriodCacheHandler : IValuationPeriodCacheHandler
    {
        private readonly IAssetRegisterService assetRegisterService;

        public ValuationPeriodCacheHandler(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
        {
            this.assetRegisterService = assetRegisterService;
            DatabaseService = databaseService;
        }

        public IDatabaseService DatabaseService { get; set; }

        public void Refresh(string assetCategoryIdentifier, DbConnection connection = null)
        {
            ValuationPeriodManager.Instance.RefreshValuationPeriodData(
                assetRegisterService.GetAssetCategoryByIdentifier(assetCategoryIdentifier), connection);
        }
    }
}
