/*
 * Lists the actions of a work ticket's work items, one row per action. The data comes through a
 * WorkOrderActionItem wrapper, which also supplies the ticket ID and asset used in the title and
 * header.
 */
using System.Linq;
using DevExpress.XtraReports.UI;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.WorkActivityActionReport
{
    /// <summary>
    /// The actions a work ticket's work items take, in each planned work activity's order.
    /// </summary>
    public class WorkOrderActionsReport : XtraReport
    {
        public WorkOrderActionsReport(WorkOrder workOrder)
        {
            // The title, header and rows all read from this wrapper rather than from the ticket
            // directly.
            var ticket = new WorkOrderActionItem(workOrder);
            Name = GetType().Name;
            DisplayName = string.Format("Actions of Work Ticket {0}", ticket.WorkTicketID);
            ReportTableHelper.AddHeader(this, string.Format("Asset: {0} {1} ({2})", ticket.AssetID, ticket.AssetName, ticket.AssetCategory));
            // Items with no actions are skipped. Each item's actions are sorted by Index, so
            // indexes 3, 1, 2 print as 1, 2, 3. Items keep the wrapper's order.
            var rows = ticket.WorkItems.Where(item => item.Actions != null).SelectMany(item => item.Actions.OrderBy(a => a.Index).Select(action => new
            {
                item.WorkItemID, item.PlannedWorkActivityName, action.Index, action.Type, action.Code, action.ActionName, action.Description
            })).ToList();
            DataSource = ReportTableHelper.ToTable("Actions", rows, "WorkItemID|Work Item", "PlannedWorkActivityName|Activity", "Index", "Type", "Code",
                "ActionName|Action", "Description");
        }
    }
}
