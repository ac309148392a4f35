/*
 * Write-off operations over a batch of disposed assets: check whether the assets have been written
 * off, write them off and return a WriteOffResult, or revert the write-off.
 */
using System.Collections.Generic;
using System.Data.Common;
using MyData.Components.AssetDisposal;

namespace MyData.Components.Services.WriteOffAsset
{
    public interface IWriteOffAssetService
    {
        bool HaveWrittenOff(IEnumerable<DisposedAsset> disposedAssets, DbConnection connection = null);
        WriteOffResult WriteOff(IEnumerable<DisposedAsset> disposedAssets, DbConnection connection = null);
        void RevertWriteOff(IEnumerable<DisposedAsset> disposedAssets, DbConnection connection = null);
    }
}
