/*
 * Holds one shared entity manager for preventative maintenance types, created in the static
 * constructor and returned by PreventativeMaintenanceManager. Building it registers the concrete
 * XPO classes behind the program and item interfaces, and EntityFactory returns the same
 * PreventativeMaintenanceFactoryXpo on every call.
 */
using Cysalix.Common.Util;
using Cysalix.Data.Database.Interface;
using Cysalix.Data.Database.Toolkit;
using Cysalix.Data.Database.XPO.Entity;
using MyData.MyWork.Modules.PreventativeMaintenance.Entity.Xpo;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Entity
{
    public class PreventativeMaintenanceManagerXpo : EntityManager<IPreventativeMaintenanceProgramEntityFactory>
    {
        #region implementation
        private static readonly PreventativeMaintenanceManagerXpo instance;


        static PreventativeMaintenanceManagerXpo()
        {
            instance = new PreventativeMaintenanceManagerXpo();
        }

        public static IEntityManager<IPreventativeMaintenanceProgramEntityFactory> PreventativeMaintenanceManager
        {
            get { return instance; }
        }

        #endregion

        /// <summary>
        /// Static field initializers run before the static constructor body, so this factory
        /// already exists when the instance is built.
        /// </summary>
        private static readonly IPreventativeMaintenanceProgramEntityFactory entityFactory = new PreventativeMaintenanceFactoryXpo();

        private PreventativeMaintenanceManagerXpo()
        {
            registerEntities();
        }

        private void registerEntities()
        {
            RegisterConcreteTypes<IPreventativeMaintenanceProgram, PreventativeMaintenanceProgram>();
            RegisterConcreteTypes<IPreventativeMaintenanceItem, PreventativeMaintenanceItem>();

        }

        public override IPreventativeMaintenanceProgramEntityFactory EntityFactory
        {
            get { return entityFactory ; }
        }
    }
}
