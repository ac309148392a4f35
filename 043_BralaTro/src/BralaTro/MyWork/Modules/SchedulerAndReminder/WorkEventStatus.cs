/*
 * Three states of a work event, stored as the fixed integers 0, 1 and 2.
 */
namespace MyData.MyWork.Modules.SchedulerAndReminder
{
    public enum WorkEventStatus
    {
        InProcess = 0,
        OverDue = 1,
        Closed = 2
    }
}
