/*
 * Passes every write-off call to the static WriteOffAssetService, which must be set before any
 * call, or the call throws NullReferenceException. The single-asset methods wrap their asset in a
 * one-element array and use the batch call. The optional connection is passed through unchanged,
 * null included.
 */
using System.Collections.Generic;
using System.Data.Common;
using MyData.Components.AssetDisposal;

namespace MyData.Components.Services.WriteOffAsset
{
    /// <summary>
    /// The write-off service the program registers at start-up (MyDataServiceHelper, the web
    /// service host), called for one disposed asset or for several.
    /// </summary>
    public static class WriteOffAssetHelper
    {
        public static IWriteOffAssetService WriteOffAssetService { get; set; }

        public static bool HasWrittenOff(DisposedAsset disposedAsset, DbConnection connection = null)
        {
            // Reports on this one asset through the batch check.
            return HaveWrittenOff(new[] { disposedAsset }, connection);
        }

        public static bool HaveWrittenOff(IEnumerable<DisposedAsset> disposedAssets, DbConnection connection = null)
        {
            return WriteOffAssetService.HaveWrittenOff(disposedAssets, connection);
        }

        public static WriteOffResult WritesOff(DisposedAsset disposedAsset, DbConnection connection = null)
        {
            // Gives the result of writing off the single asset as a batch of one.
            return WriteOff(new[] { disposedAsset }, connection);
        }

        public static WriteOffResult WriteOff(IEnumerable<DisposedAsset> disposedAssets, DbConnection connection = null)
        {
            return WriteOffAssetService.WriteOff(disposedAssets, connection);
        }

        public static void RevertWriteOff(DisposedAsset disposedAsset, DbConnection connection = null)
        {
            // Only a single-asset revert exists; it also calls the service with a batch of one.
            WriteOffAssetService.RevertWriteOff(new[] { disposedAsset }, connection);
        }
    }
}
