using System.Windows.Forms;
using System;

namespace MyData.Components.Layout
{
    /// <summary>
    /// An container which provides an UserControl to show asset information such as Address, Street, Durability and so on.  
    /// </summary>
    public interface IAssetAggregateInfoContainer
    {
        /// <summary>
        /// Provides a user control with a default identifier to register to ViewRefreshCoordinator service.
        /// </summary>
        UserControl AssetAggregateInfoContainerUserControl { get;}

        /// <summary>
        /// Set only; null leaves no work order linked.
        /// </summary>
        Nullable<Guid> LinkedWorkOrderID { set; }

        /// <summary>
        /// The parent control holding the assetAggregate user control.
        /// </summary>
        /// <param name="assetCategory">Asset category name to display.</param>
        void AssignAsset(string assetCategory, int uniqueID);
    }
}
