/*
 * Backs a view for picking assets: it exposes a category label and a DataView of candidate rows,
 * and it stores the chosen keys once the caller passes them to SetSelectedAssets. The nested
 * AssetKey pairs a uniqueID with an assetID and compares by value, which lets the merge form's key
 * list find and skip duplicates.
 */
using System.Collections.Generic;
using System.Data;

namespace MyData.Components.AssetMerge.Views.AssetSelector
{
    public class AssetSelectorDataContext
    {
        private readonly string assetCategoryLabel;
        private readonly DataView assetData;

        public AssetSelectorDataContext(string assetCategoryLabel, DataView assetData)
        {
            this.assetCategoryLabel = assetCategoryLabel;
            this.assetData = assetData;
        }

        /// <summary>
        /// This stays null until SetSelectedAssets is called. It then holds the same sequence
        /// instance that was passed in, not a copy.
        /// </summary>
        public IEnumerable<AssetKey> SelectedAssets { get; private set; }

        public DataView AssetData
        {
            get { return assetData; }
        }

        public string AssetCategoryLabel
        {
            get { return assetCategoryLabel; }
        }
        public class AssetKey
        {
            private readonly string assetId;
            private readonly int uniqueId;

            public AssetKey(int uniqueId, string assetId)
            {
                this.uniqueId = uniqueId;
                this.assetId = assetId;
            }

            public int UniqueId
            {
                get { return uniqueId; }
            }

            public string AssetId
            {
                get { return assetId; }
            }

            /// <summary>
            /// Two keys are equal only when both fields match, and two null assetIds count as a
            /// match.
            /// </summary>
            public bool Equals(AssetKey other)
            {
                if (ReferenceEquals(null, other)) return false;
                if (ReferenceEquals(this, other)) return true;
                return Equals(other.assetId, assetId) && other.uniqueId == uniqueId;
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                // The exact type is required, so an instance of a subclass never equals an
                // AssetKey.
                if (obj.GetType() != typeof(AssetKey)) return false;
                return Equals((AssetKey)obj);
            }

            public override int GetHashCode()
            {
                unchecked
                {
                    // Unchecked lets the multiplication wrap on overflow instead of throwing. A
                    // null assetId hashes as 0, which matches Equals treating null ids as equal.
                    return ((assetId != null ? assetId.GetHashCode() : 0) * 397) ^ uniqueId;
                }
            }

            public static AssetKey CreateFrom(DataRow assetRow)
            {
                // Both casts are direct, so the row must hold an int in uniqueID and a string in
                // assetID. A DBNull or any other type in either column throws
                // InvalidCastException.
                return new AssetKey((int)assetRow["uniqueID"], (string)assetRow["assetID"]);
            }
        }

        internal void SetSelectedAssets(IEnumerable<AssetKey> selectedUniqueIds)
        {
            SelectedAssets = selectedUniqueIds;
        }
    }
}
