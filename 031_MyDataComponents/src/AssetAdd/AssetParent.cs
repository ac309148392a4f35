using MyData.SupportedPlugin.CreateNew;

namespace MyData.Components.AssetAdd
{
    /// <summary>
    /// A parent asset of the asset being added, as the add-new screen lists it: with the parent's
    /// category name and asset name.
    /// </summary>
    public class AssetParent : ParentAssetForAdd
    {
        public AssetParent(string identifier, int uniqueId, string assetId)
            : base(identifier, uniqueId, assetId)
        {
        }

        /// <summary>The display name of the parent's category.</summary>
        public string AssetCategory { get; set; }

        public string AssetName { get; set; }
    }
}
