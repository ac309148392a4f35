/*
 * Labels for scheduled events: inspection, work item or PM.
 */
namespace MyData.MyWork.Modules.SchedulerAndReminder
{
    public enum WorkEventLabel
    {
        Inspection,
        WorkItem,
        PreventativeMaintenance,
    }
}
