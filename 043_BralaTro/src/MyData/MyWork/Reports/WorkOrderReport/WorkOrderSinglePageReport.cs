/*
 * Builds a one-page work ticket report. The header shows the status, dates, asset, officers and
 * work details, and the table lists the ticket's work items under WorkItemFields. The landscape
 * subclass lets the base build that table, then adds a Link column and fills it row by row from
 * the same work items.
 */
using DevExpress.XtraReports.UI;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.WorkOrderReport
{
    /// <summary>
    /// A work ticket on one page: the ticket's details and asset above its work items.
    /// </summary>
    public class WorkOrderSinglePageReport : XtraReport
    {
        public WorkOrderSinglePageReport(string title, WorkOrder workOrder)
        {
            Name = GetType().Name;
            DisplayName = string.Format("{0} {1}", title, workOrder.WorkOrderID);
            // The asset line is null when the ticket has no asset. The `g` format prints the
            // creation time as a short date and time.
            ReportTableHelper.AddHeader(this,
                string.Format("Status: {0}   Created: {1:g}   Next due: {2:d}   Completed: {3:d}", workOrder.Status, workOrder.TimeOfCreate, workOrder.NextDueDate, workOrder.CompleteDate),
                workOrder.Asset == null ? null : string.Format("Asset: {0} {1} ({2})", workOrder.AssetID, workOrder.AssetName, workOrder.AssetCategoryLabel),
                string.Format("Authorised officer: {0}   QA officer: {1}", workOrder.AuthorizedOfficerName, workOrder.QAOfficerName),
                workOrder.WorkDetails);
            DataSource = ReportTableHelper.ToTable("WorkItems", workOrder.WorkItems, WorkItemFields);
        }

        /// <summary>
        /// These are "field|caption" pairs for ToTable. The array is static and shared by both
        /// report classes.
        /// </summary>
        internal static readonly string[] WorkItemFields =
        {
            "WorkItemID|ID", "DefectName|Defect", "DefectLocation|Location", "PlannedWorkActivityName|Planned Activity", "PlannedQuantity|Planned Qty",
            "EstimatedCost|Estimated Cost", "ActualWorkActivityName|Actual Activity", "ActualQuantity|Actual Qty", "ActualCost|Actual Cost",
            "DueDate|Due", "CompleteDate|Completed"
        };
    }

    /// <summary>
    /// The single page work ticket, landscape, with each work item's asset link.
    /// </summary>
    public class WorkOrderSinglePageReportLinkLandscape : WorkOrderSinglePageReport
    {
        public WorkOrderSinglePageReportLinkLandscape(string title, WorkOrder workOrder) : base(title, workOrder)
        {
            Landscape = true;
            // The base constructor has already set DataSource, and this cast relies on ToTable
            // having returned a DataTable.
            var table = (System.Data.DataTable)DataSource;
            table.Columns.Add("Link", typeof(object));
            int index = 0;
            // Row i is matched to the i-th work item. This depends on ToTable giving one row per
            // work item in enumeration order.
            foreach (WorkItem item in workOrder.WorkItems)
            {
                // A null link is stored as DBNull, the DataTable's empty value.
                table.Rows[index++]["Link"] = (object)item.ExternalUrlLink ?? System.DBNull.Value;
            }
        }
    }
}
