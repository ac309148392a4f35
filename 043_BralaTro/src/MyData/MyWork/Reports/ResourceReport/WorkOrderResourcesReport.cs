/*
 * Builds a report of the resources a work ticket's work items need. Each work item with a planned
 * activity contributes one row per resource of that activity. The rows carry the resource's rate,
 * unit and quantity.
 */
using System.Linq;
using DevExpress.XtraReports.UI;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ResourceReport
{
    /// <summary>
    /// The resources a work ticket's work items take: each item's planned work activity's
    /// resources with their rates.
    /// </summary>
    public class WorkOrderResourcesReport : XtraReport
    {
        public WorkOrderResourcesReport(WorkOrder workOrder)
        {
            Name = GetType().Name;
            DisplayName = string.Format("Resources of Work Ticket {0}", workOrder.WorkOrderID);
            // A ticket without an asset passes a null header line.
            ReportTableHelper.AddHeader(this, workOrder.Asset == null ? null : string.Format("Asset: {0} {1}", workOrder.AssetID, workOrder.AssetName));
            // Items with no planned activity are skipped. An item whose activity lists three
            // resources gives three rows. All values come from the planned activity, never from
            // actual figures.
            var rows = workOrder.WorkItems.Where(item => item.PlannedWorkActivity != null)
                .SelectMany(item => item.PlannedWorkActivity.ResourcesItems.Select(resource => new
                {
                    item.WorkItemID, Activity = item.PlannedWorkActivity.WorkActivityName, resource.Type, resource.Code, resource.Name,
                    resource.UnitRate, resource.MeasurementUnit, resource.Quantity
                })).ToList();
            DataSource = ReportTableHelper.ToTable("Resources", rows, "WorkItemID|Work Item", "Activity", "Type", "Code", "Name",
                "UnitRate|Unit Rate", "MeasurementUnit|Unit", "Quantity");
        }
    }
}
