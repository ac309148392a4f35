/*
 * Exposes one static, settable asset category metadata instance shared across the process.
 */
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Treatment;

namespace MyData.Components.Treatment
{
    public class MyDataAssetCategoryMetadataLocator
    {
        public static IAssetCategoryMetadata Instance { get; set; }
    }
}
