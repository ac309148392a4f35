namespace MyData.Components.AssetImpair.View
{
    /// <summary>
    /// Asset Impair Component UserControl
    /// </summary>
    public interface IAssetImpairComponentUserControl
    {
        /// <summary>
        /// Clear Error Provider
        /// </summary>
        void ClearErrorsOnFormCancel();

        /// <summary>
        /// Check Component Changes
        /// </summary>
        /// <returns>true/false</returns>
        bool IsComponentTabUnchanged();
    }
}
