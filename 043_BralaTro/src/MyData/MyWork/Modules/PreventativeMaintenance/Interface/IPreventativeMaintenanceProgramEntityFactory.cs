/*
 * Two factory contracts that create a PM program from a persistence manager: one takes the manager
 * as Object, the other types it through a generic parameter.
 */
using MyData.Data;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using System;
using MyData.MyWork.Entity;
using Cysalix.Data.Database.Interface;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Interface
{
    public interface IPreventativeMaintenanceProgramEntityFactory : Cysalix.Data.Database.Interface.IEntityFactory
    {
         IPreventativeMaintenanceProgram CreatePreventativeMaintenanceProgram(Object persistenceManager);
    }

    /// <summary>
    /// The generic form requires the manager to be a reference type that implements IDisposable.
    /// </summary>
    public interface IPreventativeMaintenanceProgramEntityFactory<PersistenceManager> : Cysalix.Data.Database.Interface.IEntityFactory<PersistenceManager> where PersistenceManager : class, IDisposable 
    {
        IPreventativeMaintenanceProgram CreatePreventativeMaintenanceProgram(PersistenceManager persistenceManager);
    }
}
