/*
 * Wraps one work item and one fleet part record as a single flat row for a report or a grid. Each
 * property reads through to the wrapped objects at the moment it is read, so nothing is looked up
 * or stored when the row is constructed. Work-item fields come from the WorkItem and the category
 * name comes from the metadata's UI display name. Part details come from the fleet part's
 * PartItem, guarded so that a part with no PartItem yields nulls rather than throwing.
 */
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.FleetAndPlantManagement.Modules.Parts.Entity;
using MyData.MyWork.Entity.XPO;

namespace MyData.FleetAndPlantManagement.Reports.OpenServiceWorkItemPartReport
{
    /// <summary>
    /// A part a fleet unit's open service (a preventative maintenance work item) needs: the work item
    /// and the unit's part record of the service's PM type.
    /// </summary>
    public class OpenServiceWorkItemReportItem
    {
        /// <summary>
        /// These are read on every property access, so the row reflects any later change to these
        /// objects.
        /// </summary>
        private readonly WorkItem _workItem;
        private readonly FleetPart _fleetPart;
        private readonly IAssetCategoryMetadata _metadata;

        public OpenServiceWorkItemReportItem(WorkItem workItem, FleetPart fleetPart, IAssetCategoryMetadata metadata, IDatabaseService databaseService)
        {
            _workItem = workItem;
            _fleetPart = fleetPart;
            _metadata = metadata;
        }

        public string AssetCategory
        {
            get { return _metadata.UIMetadata.DisplayName; }
        }

        public string AssetID
        {
            get { return _workItem.AssetID; }
        }

        public int? WorkOrderID
        {
            get { return _workItem.WorkOrderID; }
        }

        public int WorkItemID
        {
            get { return _workItem.WorkItemID; }
        }

        public string WorkActivity
        {
            get { return _workItem.PlannedWorkActivityName; }
        }

        public string PartName
        {
            // This is null when the fleet part has no PartItem, and the same guard applies to
            // code, supplier, unit and rate.
            get { return _fleetPart.PartItem == null ? null : _fleetPart.PartItem.Name; }
        }

        public string PartCode
        {
            get { return _fleetPart.PartItem == null ? null : _fleetPart.PartItem.Code; }
        }

        public string Supplier
        {
            get { return _fleetPart.PartItem == null ? null : _fleetPart.PartItem.Supplier; }
        }

        public string Unit
        {
            get { return _fleetPart.PartItem == null ? null : _fleetPart.PartItem.Unit; }
        }

        public double? Rate
        {
            get { return _fleetPart.PartItem == null ? null : _fleetPart.PartItem.Rate; }
        }

        public int? Quantity
        {
            // Quantity and comments belong to the fleet part record itself, so they still show
            // when PartItem is null.
            get { return _fleetPart.Quantity; }
        }

        public string Comments
        {
            get { return _fleetPart.Comments; }
        }
    }
}
