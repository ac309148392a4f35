using System;

namespace MyData.Components
{
    /// <summary>
    /// To make the implementation to be generic for getting the reports of TRF etc
    /// any data model should inherit this interface
    /// </summary>
    public interface IAssetDetail
    {
        /// <summary>
        /// Gets the asset using the AssetCategoryIdentifier and AssetUniqueId
        /// </summary>
        string AssetCategoryIdentifier { get; }
        /// <summary>
        /// Gets the Asset using the AssetCategoryIdentifier and AssetUniqueId
        /// </summary>
        int AssetUniqueId { get; }
        /// <summary>
        /// Gets the asset with tht AssetCategoryIdentifier, AssetUniqueId and AssetId
        /// </summary>
        string AssetId { get; }
        /// <summary>
        /// Gets the timestamp for an asset (Internally used for concurrency)
        /// </summary>
        DateTime TimeStamp { get; }
    }
}
