namespace MyData.Components.Services
{
    /// <summary>
    /// Switching asset category event argument containing the table names of the category left
    /// and of the one opened (null for none); a handler may cancel the switch.
    /// </summary>
    public class SwitchingAssetCategoryEventArgs : System.ComponentModel.CancelEventArgs
    {
        public SwitchingAssetCategoryEventArgs(string fromAssetCategory, string toAssetCategory)
        {
            FromAssetCategory = fromAssetCategory;
            ToAssetCategory = toAssetCategory;
        }

        public string FromAssetCategory { get; private set; }

        public string ToAssetCategory { get; private set; }
    }
}
