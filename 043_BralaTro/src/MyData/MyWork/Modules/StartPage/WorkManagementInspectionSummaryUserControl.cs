using System;
using System.Windows.Forms;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Modules.StartPage
{
    /// <summary>
    /// The inspection summary: the inspections in each status, the overdue ones (past their
    /// scheduled due date and not closed), and the open ones.
    /// </summary>
    public class WorkManagementInspectionSummaryUserControl : WorkManagementSummaryUserControlBase<Inspection>
    {
        public WorkManagementInspectionSummaryUserControl()
            : base("InspectionID", "Status", "InspectionName", "InspectionType", "ScheduledStartDate", "ScheduledDueDate", "InspectorName")
        {
        }

        protected override WorkManagementProcessStatus GetStatus(Inspection item)
        {
            return item.Status;
        }

        protected override bool IsOutstanding(Inspection item)
        {
            return !item.IsClosed;
        }

        protected override bool IsOverdue(Inspection item)
        {
            return item.ScheduledDueDate.HasValue && item.ScheduledDueDate.Value < DateTime.Now;
        }

        protected override Form CreateDetailForm(Inspection item)
        {
            return MyWorkManager.CreateInspectionDetailForm(item);
        }
    }
}
