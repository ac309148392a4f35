namespace MyData.GIS
{
    /// <summary>
    /// a class contains a pair of values for feature layer asset category and the AssetID in XPAsset for the category table
    /// </summary>
    public class AssetValuePair
    {
        public string AssetCategory
        {
            get { return assetCategory; }
            set { assetCategory = value; }
        }

        public string AssetID
        {
            get { return assetID; }
            set { assetID = value; }
        }

        /// <summary>
        /// Both values start as empty strings, so a new pair never reads null unless null is
        /// assigned.
        /// </summary>
        private string assetCategory = "";
        private string assetID = "";

    }
}
