using System;
using System.Collections.Generic;
using MyData.Components.AssetRegister.Data.Metadata;
using Cysalix.Data.Database;
using System.Data.Common;
using MyData.Components.ValuationPeriod.Data;

namespace MyData.Components.ValuationPeriod
{
    /// <summary>
    /// Represents a token that was issued for requesting valuation priod balance data access and it is a requirement to release the token once the process is done.
    /// </summary>
    public interface IToken : IDisposable
    {
        /// <summary>
        /// Gets a collection of loaded category names against each valuation period id, organised inside a dictionary, where
        /// valuation id is the key and the loaded category names are the data.
        /// </summary>
        Dictionary<int, string[]> LoadedCategories { get; }

        /// <summary>
        /// Determines whether the requested data for a specific asset category was already cached inside the valuation period
        /// manager or not.
        /// </summary>
        /// <param name="periodId">Valuation period id</param>
        /// <param name="categoryIdentifier">Asset category identifier</param>
        /// <returns>True if the data exists otherwise false.</returns>
        bool HasCategoryLoaded(int periodId, string categoryIdentifier);

        /// <summary>
        /// Fills valuation balance data for a given valuation period and asset category.
        /// </summary>
        /// <param name="valuationPeriod">Valuation period</param>
        /// <param name="categoryMetadata">Asset category metadata</param>
        /// <param name="connection">Database connection</param>
        void FillValuationBalance(ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod, IAssetCategoryMetadata categoryMetadata, DbConnection connection = null);
    }
}
