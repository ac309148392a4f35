/*
 * Holds one asset found by search: its category, unique ID, asset ID and an optional timestamp.
 */
using System;

namespace MyData.Components.Search
{
    public class AssignedSearchAsset
    {
        public AssignedSearchAsset(string categoryIdentifier, int uniqueId, string assetId, DateTime? timeStamp)
        {
            AssetCategoryIdentifier = categoryIdentifier;
            AssetUniqueID = uniqueId;
            AssetID = assetId;
            _TimeStamp = timeStamp;
        }

        public string AssetCategoryIdentifier { get; set; }
        public int AssetUniqueID { get; set; }
        public string AssetID { get; set; }

        /// <summary>
        /// Nullable; the constructor stores the value it is given, including null.
        /// </summary>
        public DateTime? _TimeStamp { get; set; }
    }
}
