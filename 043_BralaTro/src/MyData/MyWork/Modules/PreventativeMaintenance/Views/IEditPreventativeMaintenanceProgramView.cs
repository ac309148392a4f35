/*
 * View contract that holds a data object ID and receives the PM program to edit.
 */
namespace MyData.MyWork.Modules.PreventativeMaintenance.Views
{
    using MyData.MyWork.Modules.PreventativeMaintenance.Interface;


    public interface IEditPreventativeMaintenanceProgramView
    {
        object DataObjectID { get; set; }

        void SetDataObject(IPreventativeMaintenanceProgram pmProgram);
    }
}
