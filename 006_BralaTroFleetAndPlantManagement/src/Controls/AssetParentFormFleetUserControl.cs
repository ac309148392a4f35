/*
 * Hosts one FleetAggregateInfoContainerUserControl that fills the whole control. The constructor
 * initializes it with the database service before adding it. Each later RefreshData call passes
 * the asset category and unique identifier to its AssignAsset, so the host calls RefreshData
 * whenever the record moves to another unit.
 */
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.Controls;
using MyData.FleetAndPlantManagement.Views;

namespace MyData.FleetAndPlantManagement.Controls
{
    /// <summary>
    /// The fleet summary of a fleet unit's asset record: the unit's figures
    /// (FleetAggregateInfoContainerUserControl), refreshed when the record shows another unit.
    /// </summary>
    public class AssetParentFormFleetUserControl : XtraUserControl
    {
        private readonly FleetAggregateInfoContainerUserControl aggregateInfoContainer;

        public AssetParentFormFleetUserControl(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService,
            IGisProductLocator gisProductLocator, INavigationTab navigationTab, IDatabaseService databaseService)
        {
            aggregateInfoContainer = new FleetAggregateInfoContainerUserControl { Dock = DockStyle.Fill };
            aggregateInfoContainer.Initialize(databaseService);
            Controls.Add(aggregateInfoContainer);
        }

        /// <summary>
        /// Does no checking itself: whatever category and identifier arrive go straight to the
        /// inner control.
        /// </summary>
        public void RefreshData(string assetCategory, int uniqueId)
        {
            aggregateInfoContainer.AssignAsset(assetCategory, uniqueId);
        }
    }
}
