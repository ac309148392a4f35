using System.Collections.Generic;

namespace MyData.GIS
{
    /// <summary>
    /// Carries the assets picked on the map to whoever shows their details.
    /// </summary>
    public class NotifyAssetDetailsViewEventArgs
    {
        List<AssetValuePair> assets = new List<AssetValuePair>();
        /// <summary>
        /// Stays empty until a handler sets it.
        /// </summary>
        string assetCategoyName = "";

        /// <summary>
        /// Notify this argument
        /// </summary>
        /// <param name="assets">list of the selected asset value pairs</param>
        public NotifyAssetDetailsViewEventArgs(List<AssetValuePair> assets)
        {
            // Stores the caller's list itself, not a copy, so later changes to that list show
            // through AssetsSelected.
            this.assets = assets;
        }

        /// <summary>
        /// Returns Asset Category name
        /// </summary>
        public string AssetCategoyName
        {
            get { return assetCategoyName; }
            set { this.assetCategoyName = value; }
        }

        /// <summary>
        /// Returns Asset Value list
        /// </summary>
        public List<AssetValuePair> AssetsSelected
        {
            get { return assets; }
            set { this.assets = value; }
        }
    }
}
