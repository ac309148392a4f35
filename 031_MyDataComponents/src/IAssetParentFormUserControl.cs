using System.Windows.Forms;

namespace MyData.Components
{
    /// <summary>
    /// members that must be implmented with each UserControl when it will loaded on parent form
    /// </summary>
    public interface IAssetParentFormUserControl
    {
        /// <summary>
        /// Gets UserControl
        /// </summary>
        UserControl UserControl { get; }

        /// <summary>
        /// Gets ParentContainerName where the UserControl will participate
        /// </summary>
        string ParentContainerName { get; }

        /// <summary>
        /// To call whenever AssetId is changed.
        /// </summary>
        /// <param name="assetCategory">AssetCategory=Identifier</param>
        /// <param name="internalId">AssetUniqueId</param>
        /// <param name="assetId">AssetId</param>
        void RefreshData(string assetCategory, int internalId, string assetId);

        /// <summary>
        /// To Attach the parent parentControl to Usercontrol as for not to set well DOCK for the usercontrol.
        /// </summary>
        /// <param name="parentControl"></param>
        void AttachToParentControl(System.Windows.Forms.Control parentControl);
    }
}
