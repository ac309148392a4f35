using System.Drawing;

namespace MyData.Components.AssetImpair.View
{
    /// <summary>
    /// The key pictures of the impairment tabs (a component changed, unchanged, or with a
    /// validation issue). The pictures are not in the tree, so each is a blank 16x16 placeholder.
    /// </summary>
    internal static class TabImages
    {
        internal static Bitmap ModifiedAssetGreenCircle { get { return new Bitmap(16, 16); } }

        internal static Bitmap UnchangedAssetYellowCircle { get { return new Bitmap(16, 16); } }

        internal static Bitmap ValidationIssueRedCircle { get { return new Bitmap(16, 16); } }
    }
}
