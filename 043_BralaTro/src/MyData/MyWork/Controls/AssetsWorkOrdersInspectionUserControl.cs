/*
 * Shows an inspection's assets above its work tickets in a horizontal split and ties the two lists
 * together. AssignAssetsWorkOrders stores the inspection and loads both lists. After that, each
 * change of the focused asset row reloads the ticket list, narrowed to the chosen assets. The
 * service properties are write-only and give each service to both child controls, so the two
 * children share the same instances.
 */
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// An inspection's assets above the work tickets raised from the inspection; choosing assets
    /// lists their tickets only.
    /// </summary>
    public class AssetsWorkOrdersInspectionUserControl : XtraUserControl
    {
        private readonly AssignedAssetsListInspectionUserControl assignedAssetsListInspectionUserControl =
            new AssignedAssetsListInspectionUserControl { Dock = DockStyle.Fill, Name = "assignedAssetsListInspectionUserControl" };
        private readonly WorkOrderListViewUserControl workOrderListViewUserControl =
            new WorkOrderListViewUserControl { Dock = DockStyle.Fill, Name = "workOrderListViewUserControl", ListViewType = WorkOrderListViewType.Inspection };
        /// <summary>
        /// Set by AssignAssetsWorkOrders; until then, focus changes in the asset list are ignored.
        /// </summary>
        private Inspection _inspection;

        public AssetsWorkOrdersInspectionUserControl()
        {
            // Horizontal orientation puts Panel1, the assets, above Panel2, the tickets.
            var splitContainer = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, Name = "splitContainer" };
            splitContainer.Panel1.Controls.Add(assignedAssetsListInspectionUserControl);
            splitContainer.Panel2.Controls.Add(workOrderListViewUserControl);
            Controls.Add(splitContainer);
            assignedAssetsListInspectionUserControl.AssetListViewFocusedRowChanged += assets =>
            {
                if (_inspection == null) return;
                // The inspection's tickets, narrowed to the chosen assets' when assets are chosen.
                workOrderListViewUserControl.LoadWorkOrders(_inspection);
                // A null or empty selection, or one whose first element is null, keeps the
                // inspection's full list that was loaded above.
                if (assets != null && assets.Length > 0 && assets[0] != null) workOrderListViewUserControl.LoadWorkOrders(_inspection, assets);
            };
        }

        public IAssetRegisterService AssetRegisterService
        {
            set { assignedAssetsListInspectionUserControl.AssetRegisterService = value; workOrderListViewUserControl.AssetRegisterService = value; }
        }

        public IAssetSearchService AssetSearchService
        {
            set { assignedAssetsListInspectionUserControl.AssetSearchService = value; workOrderListViewUserControl.AssetSearchService = value; }
        }

        public IGisProductLocator GisProductLocator
        {
            set { assignedAssetsListInspectionUserControl.GisProductLocator = value; workOrderListViewUserControl.GisProductLocator = value; }
        }

        public IAssetNavigationService AssetNavigationService
        {
            // The ticket list takes the same service under the name NavigationService.
            set { assignedAssetsListInspectionUserControl.AssetNavigationService = value; workOrderListViewUserControl.NavigationService = value; }
        }

        public IDatabaseService DatabaseService
        {
            set { assignedAssetsListInspectionUserControl.DatabaseService = value; workOrderListViewUserControl.DatabaseService = value; }
        }

        internal void AssignAssetsWorkOrders(Inspection inspection, bool isAssigningAssets)
        {
            // The inspection is stored before the asset list is filled, so a focus change raised
            // while assigning assets already finds it.
            _inspection = inspection;
            workOrderListViewUserControl.LoadWorkOrders(inspection);
            assignedAssetsListInspectionUserControl.AssignAssets(inspection, isAssigningAssets);
        }

        internal void SetToReadOnly()
        {
            assignedAssetsListInspectionUserControl.SetToReadOnly();
            // The asset list has its own read-only mode; the ticket list is made read-only through
            // UIHelper.
            UIHelper.SetToReadOnly(workOrderListViewUserControl);
        }
    }
}
