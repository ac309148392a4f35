/*
 * Process states for customer requests, inspections, work orders and work items. Values are
 * implicit, from None at 0 to Closed at 21. The reopen states, 12 to 14, come after every closed
 * state, so numeric order is not lifecycle order.
 */
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork
{
    public enum WorkManagementProcessStatus
    {
        None,
        CustomerRequestCreated,
        CustomerRequestInprocess,
        CustomerRequestClosed,
        InspectionCreated,
        InspectionScheduled,
        InspectionInprocess,
        InspectionClosed,
        WorkOrderCreated,
        WorkOrderScheduled,
        WorkOrderInprocess,
        WorkOrderClosed,
        CustomerRequestReopen,
        InspectionReopen,
        WorkOrderReopen,
        ActionNotRequired,
        ActionInspectionPlanned,
        ActionWorkOrderPlanned,
        WorkItemInProcess,
        WorkItemCompleted,
        WorkItemOverdue,
        Closed
    }
}
