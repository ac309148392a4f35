using System.Windows.Forms;

namespace MyData.Components.Layout
{
    /// <summary>
    /// Asset selected event handler
    /// </summary>
    public delegate void AssetSelectedHandler(string assetCategory, int uniqueID);

    /// <summary>
    /// Asset removed event handler
    /// </summary>
    public delegate void AssetRemovedHandler();

    /// <summary>
    /// An container which provides an UserControl to show Asset information such as ID, create date and so on.  
    /// </summary>
    public interface IAssetInfoContainer
    {
        /// <summary>
        /// Provides a user control with a default identifier to register to <see cref="IViewRefreshCoordinator"/> service.
        /// </summary>
        UserControl AssetInfoUserControl { get;}

        /// <summary>
        /// AssetSelected and GoToAssetClicked share a handler but are raised for different actions.
        /// </summary>
        event AssetSelectedHandler AssetSelected;
        event AssetSelectedHandler GoToAssetClicked;
        event AssetRemovedHandler AssetRemoved;

        /// <summary>
        /// The asset last passed to AssignAsset.
        /// </summary>
        string AssetCategory { get; }
        int AssetUniqueID { get; }

        /// <summary>
        /// The parent control holding the assetInfo user control.
        /// </summary>
        /// <param name="assetCategory">Asset category name to display.</param>
        void AssignAsset(string assetCategory, int uniqueID);
    }
}
