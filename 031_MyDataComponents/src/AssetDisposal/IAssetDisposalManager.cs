using System;
using System.Data;
using System.Data.Common;
namespace MyData.Components.AssetDisposal
{
    /// <summary>
    /// Implemented by the AssetDisposalManager class.
    /// </summary>
    public interface IAssetDisposalManager : IDisposable
    {
        /// <summary>
        /// This will return the indesposal asset record for the viewer to display the details to the user
        /// </summary>
        /// <param name="parentName">It's the name of the AssetRegisterTable to whom the IsDisposed flag belongs</param>
        /// <param name="parentId">It's the AssetUniqueId of Asset Register record to whom IsDispsed flag belongs.</param>
        /// <returns>DataRow with all Disposed record details.</returns>
        DisposedAsset GetDisposedAssetRecord(string parentName, int parentId);
        /// <summary>
        /// Loads the all the DisposeAssetRecords from the databse
        /// </summary>
        void LoadAll(DbConnection connection = null);
        /// <summary>
        /// Loads all the DisposedAssetRecord related to hte passed list of categories
        /// </summary>
        /// <param name="categories"></param>
        void LoadData(string[] categories, DbConnection connection = null);
        /// <summary>
        /// Clear all the cache from the memory.
        /// </summary>
        void ClearCache();
        /// <summary>
        /// Gets the IsDispsed flag.
        /// </summary>
        bool IsDisposed { get; }
        /// <summary>
        /// To dispose the datamodel object
        /// </summary>
        /// <param name="disposing"></param>
        void Dispose(bool disposing);
        /// <summary>
        /// To Revive Asset As Active state
        /// </summary>
        /// <param name="assetCategory">AssetCategory</param>
        /// <param name="uniqueId">AssetUniqueId</param>
        /// <returns>true if succeed, false for failed</returns>
        bool ReviveDisposedAsset(string assetCategory, int uniqueId, DbConnection connection = null);
    }
}
