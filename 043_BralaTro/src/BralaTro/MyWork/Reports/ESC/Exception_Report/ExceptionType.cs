/*
 * Three exception kinds; WorkItem carries a Description attribute whose text includes a space.
 */
using System.ComponentModel;

namespace MyData.MyWork.Reports.ESC.Exception_Report
{
    public enum ExceptionType
    {
        Mapping,
        Data,
        [Description("Work Item")]
        WorkItem
    }
}
