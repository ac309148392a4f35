/*
 * Lists the work tickets recorded against one asset, leaving out the ticket set in
 * LinkedWorkOrderID. That property must be set before AssignAsset, because the query reads it only
 * when built.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using MyData.Components.Layout;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// The other work tickets of a work ticket's asset (when its category brings no aggregate
    /// container of its own), with their status and dates.
    /// </summary>
    public class DefaultAggregateInfoContainerUserControl : XtraUserControl, IAssetAggregateInfoContainer
    {
        private readonly DevExpress.XtraGrid.Views.Grid.GridView workOrderGridView;

        public DefaultAggregateInfoContainerUserControl()
        {
            workOrderGridView = ListGridHelper.AddGrid(this, "workOrder", false, 0, "WorkOrderID", "Status", "TimeOfCreate", "NextDueDate", "CompleteDate", "WorkDetails");
        }

        public UserControl AssetAggregateInfoContainerUserControl
        {
            get { return this; }
        }

        public Guid? LinkedWorkOrderID { private get; set; }

        public void AssignAsset(string assetCategory, int uniqueID)
        {
            // An empty category or a negative ID such as -1 means there is no asset, and the grid
            // is cleared.
            if (string.IsNullOrEmpty(assetCategory) || uniqueID < 0)
            {
                workOrderGridView.GridControl.DataSource = null;
                return;
            }
            // Both the category and the unique ID must match, and the linked ticket is excluded by
            // its Oid.
            var criteria = CriteriaOperator.Parse("Asset.AssetCategory = ? AND Asset.UniqueID = ? AND Oid <> ?", assetCategory, uniqueID, LinkedWorkOrderID ?? Guid.Empty);
            // Each call reads through a fresh unit of work, so unsaved edits to the ticket being
            // shown do not appear in this list.
            workOrderGridView.GridControl.DataSource = new XPCollection<WorkOrder>(new UnitOfWork(), criteria);
        }
    }
}
