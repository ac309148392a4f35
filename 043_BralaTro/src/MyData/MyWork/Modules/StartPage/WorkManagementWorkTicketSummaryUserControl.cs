using System.Windows.Forms;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Modules.StartPage
{
    /// <summary>
    /// The work ticket summary: the tickets in each status, the overdue ones (past their next due
    /// date and not completed), and the incomplete ones.
    /// </summary>
    public class WorkManagementWorkTicketSummaryUserControl : WorkManagementSummaryUserControlBase<WorkOrder>
    {
        public WorkManagementWorkTicketSummaryUserControl()
            : base("WorkOrderID", "Status", "AssetID", "AssetName", "TimeOfCreate", "NextDueDate", "WorkDetails")
        {
        }

        protected override WorkManagementProcessStatus GetStatus(WorkOrder item)
        {
            return item.Status;
        }

        protected override bool IsOutstanding(WorkOrder item)
        {
            return !item.IsCompleted;
        }

        protected override bool IsOverdue(WorkOrder item)
        {
            return item.IsOverDue;
        }

        protected override Form CreateDetailForm(WorkOrder item)
        {
            return MyWorkManager.CreateWorkTicketDetailForm(item);
        }
    }
}
