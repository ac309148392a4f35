namespace MyData.Components.ReviveAsset
{
    /// <summary>
    /// The interface for ReviveAssetService
    /// </summary>
    public interface IReviveAssetService
    {
        /// <summary>
        /// Returns whether the asset was revived.
        /// </summary>
        bool ReviveAsset();
    }
}
