using System;
using System.Collections.Generic;
using Cysalix.Plugin;

namespace MyData.SupportedPlugin
{
    /// <summary>
    /// Each call names the category and the internal id of the asset it acts on.
    /// </summary>
    public interface ICRUDPlugin : IPlugin
    {
        /// <summary>
        /// Add an asset
        /// </summary>
        void Add(string assetCategoryName, int internalId);

        /// <summary>
        /// Update  an asset
        /// </summary>
        void Update(string assetCategoryName, int internalId, Dictionary<string, object> updateData);

        /// <summary>
        /// Delete an asset
        /// </summary>
        void Delete(string assetCategoryName, int internalId, string assetId);

        /// <summary>
        /// Dispose an asset
        /// </summary>
        void Dispose(string assetCategoryName, int internalId, string assetId, DateTime disposalDate, string username, string comment, string buyer, double sellValue);
    }
}
