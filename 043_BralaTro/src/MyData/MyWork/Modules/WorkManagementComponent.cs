/*
 * Work management areas; NONE is value 0, so a default value selects no component.
 */
namespace MyData.MyWork.Modules
{
    public enum WorkManagementComponent
    {
        NONE,
        CustomerRequest,
        CustomerRequestNotification,
        Inspection,
        InspectionAsset,
        WorkOrder,
        WorkItem,
        HomeSummary,
        CallCenter,
        ProgrammeMaintenance,
        AllReports,
        WorkTimeManagement,
        ToolsConfiguration
    }
}
