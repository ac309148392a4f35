/*
 * Carries the data for one node of an associated-asset tree. Each node holds local ids linking it
 * to its parent node, the asset's category, unique id, name and asset id, several flags, and a
 * list of immediate child ids. All properties are settable, so callers may fill a node by hand
 * after the parameterless constructor or use one of the two full constructors.
 */
using System.Collections.Generic;

namespace MyData.Components.AssociatedAssets.DataModel
{
    public class TreeStructure
    {
        public string LocalID { get; set; }
        public string LocalParentID { get; set; }
        public string CategoryIdentifier { get; set; }
        public string CategoryDisplayName { get; set; }
        public string UniqueID { get; set; }
        public string AssetName { get; set; }
        public string AssetID { get; set; }
        public bool CanHighlight { get; set; }
        public bool IsDisposed { get; set; }
        public List<string> ImmediateChildList { get; set; }
        public bool IsParent { get; set; }
        public string AncestorAssetCategory { get; set; }
        public string AncestorUniqueId { get; set; }
        public string Ancestor { get; set; }

        /// <summary>
        /// Leaves every property at its default, including ImmediateChildList as null, so callers
        /// building nodes this way must create the list before adding children.
        /// </summary>
        public TreeStructure()
        {
        }

        public TreeStructure(string localID, string localParentID, string categoryIdentifier, string categoryDisplayName,
                             string uniqueID, string assetName, string assetID, bool canHighlight, bool isDisposed, bool isParent)
        {
            LocalID = localID;
            LocalParentID = localParentID;
            CategoryIdentifier = categoryIdentifier;
            CategoryDisplayName = categoryDisplayName;
            UniqueID = uniqueID;
            AssetName = assetName;
            AssetID = assetID;
            CanHighlight = canHighlight;
            IsDisposed = isDisposed;
            IsParent = isParent;
            // Each node gets its own empty child list; the ancestor properties stay null with this
            // overload.
            ImmediateChildList = new List<string>();
        }

        public TreeStructure(string localID, string localParentID, string categoryIdentifier, string categoryDisplayName,
                             string uniqueID, string assetName, string assetID, bool canHighlight, bool isDisposed, bool isParent, string ancestorUniqueId,
                             string ancestorCategory)
        {
            LocalID = localID;
            LocalParentID = localParentID;
            CategoryIdentifier = categoryIdentifier;
            CategoryDisplayName = categoryDisplayName;
            UniqueID = uniqueID;
            AssetName = assetName;
            AssetID = assetID;
            CanHighlight = canHighlight;
            IsDisposed = isDisposed;
            IsParent = isParent;
            // In this overload's parameters the unique id comes before the category, so swapped
            // arguments compile without complaint. Ancestor is set by neither constructor.
            AncestorUniqueId = ancestorUniqueId;
            AncestorAssetCategory = ancestorCategory;
            ImmediateChildList = new List<string>();
        }
    }
}
