/*
 * Declares a view that holds an object ID and accepts one maintenance program to edit.
 */
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.FleetAndPlantManagement.PreventativeMaintenance
{
    public interface IEditPreventativeMaintenanceProgramView
    {
        object DataObjectID { get; set; }

        void SetDataObject(IPreventativeMaintenanceProgram pmProgram);
    }
}
