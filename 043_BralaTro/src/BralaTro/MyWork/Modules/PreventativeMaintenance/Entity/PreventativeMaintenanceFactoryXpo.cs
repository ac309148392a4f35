/*
 * Builds preventative maintenance programs on an XPO UnitOfWork. The object overload passes its
 * argument to guardPersistenceManager, converts it with an as cast and hands it to the typed
 * overload, which constructs the program in that unit of work.
 */
using Cysalix.Data.Database.XPO.Entity;
using MyData.MyWork.Modules.PreventativeMaintenance.Entity.Xpo;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Entity
{
    class PreventativeMaintenanceFactoryXpo : EntityFactoryXpo, IPreventativeMaintenanceProgramEntityFactory
    {
	    public IPreventativeMaintenanceProgram CreatePreventativeMaintenanceProgram(object persistenceManager)
	    {
	        guardPersistenceManager(persistenceManager);
	        return CreatePreventativeMaintenanceProgram(persistenceManager as UnitOfWork);

        }

        public IPreventativeMaintenanceProgram CreatePreventativeMaintenanceProgram(UnitOfWork persistenceManager)
	    {
	        return new PreventativeMaintenanceProgram(persistenceManager);
        }
    }
}
