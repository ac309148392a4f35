/*
 * A view model carrying only a work order's integer id.
 */
namespace MyData.MyWork.ViewModel
{
    public class WorkOrder
    {
        public int WorkOrderId { get; set; }
    }
}
