/*
 * Serializable record of an asset category's id, category and label; the parameterless constructor
 * fills all three with empty strings rather than null.
 */
using System;

namespace Cysalix.Licence
{
    [Serializable]
    public class AssetCategory
    {
        public String Category;
        public String Label;
        public String Cid;

        public AssetCategory() : this(string.Empty, string.Empty, string.Empty) { }

        public AssetCategory(String cid, String category, String label)
        {
            Label = label;
            Category = category;
            Cid = cid;
        }
    }
}
