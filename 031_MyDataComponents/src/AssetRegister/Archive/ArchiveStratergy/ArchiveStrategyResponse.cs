/*
 * Result of one archive strategy run: a success flag and the asset categories that failed
 * validation.
 */
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Components.AssetRegister.Archive.ArchiveStratergy
{
    public class ArchiveStrategyResponse
    {
        public bool Success { get; set; }

        public IAssetCategoryMetadata[] FailedValidataion { get; set; }
    }
}
