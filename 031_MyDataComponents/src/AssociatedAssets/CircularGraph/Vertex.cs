/*
 * Serializable graph node describing one asset by name, ID, category identifier, unique ID and
 * category display name, all held as settable strings. ToString puts the display name before the
 * name and ID in braces, so Roads, Main St and 42 give Roads{Main St:42}.
 */
using System;

namespace MyData.Components.AssociatedAssets.CircularGraph
{
    [Serializable]
    public class Vertex
    {
        public string AssetName { get; set; }
        public string AssetID { get; set; }
        public string CategoryIdentifier { get; set; }
        public string UniqueID { get; set; }
        public string CategoryDisplayName { get; set; }

        public Vertex(string assetName, string assetID, string categoryIdentifier, string uniqueID, string categoryDisplayName)
        {
            AssetName = assetName;
            AssetID = assetID;
            CategoryIdentifier = categoryIdentifier;
            UniqueID = uniqueID;
            CategoryDisplayName = categoryDisplayName;
        }

        public override string ToString()
        {
            return this.CategoryDisplayName + "{" + this.AssetName + ":" + this.AssetID + "}";
        }
    }
}
