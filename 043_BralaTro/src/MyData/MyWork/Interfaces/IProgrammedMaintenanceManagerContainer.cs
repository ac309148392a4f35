/*
 * Gives access to a ProgrammedMaintenanceManager through a read-only property.
 */
using MyData.MyWork.Modules.ProgrammedMaintenance;


namespace MyData.MyWork.Interfaces
{
    public interface IProgrammedMaintenanceManagerContainer
    {
        ProgrammedMaintenanceManager ProgrammedMaintenanceManager { get; }
    }
}
