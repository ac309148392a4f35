using Cysalix.Data.Database;
using System.Data.Common;

namespace MyData.Components.ValuationPeriod
{
    /// <summary>
    /// Valuation period cache service provides service to clear and manage cache.
    /// </summary>
    public interface IValuationPeriodCacheHandler : IDBFactory
    {
        /// <summary>
        /// Refreshes valuation period data for the given asset category.
        /// </summary>
        /// <param name="assetCategoryIdentifier">Asset category identifier.</param>
        /// <param name="connection">Database connection to be used.</param>
        void Refresh(string assetCategoryIdentifier, DbConnection connection = null);
    }
}
