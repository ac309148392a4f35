/*
 * Creates raw energy activity entities bound to an XPO unit of work. The untyped entry point runs
 * the inherited guard and casts its argument to UnitOfWork. It then hands off to the typed
 * overload, which constructs the concrete XPO record in that unit.
 */
using DevExpress.Xpo;

using Cysalix.Common;
using Cysalix.Data.Database.XPO.Entity;
using Cysalix.Common.Sustainability;

using MyData.SustainabilityModule.Entity.Interface;

namespace MyData.SustainabilityModule.Entity
{
    class SustainabilityEntityFactoryXpo : EntityFactoryXpo, ISustainabilityEntityFactory, ISustainabilityEntityFactory<UnitOfWork>
    {

        #region implement MyData.SustainabilityModule.Entity.Interface.ISustainabilityEntityFactory

        public IEnergyActivityDataRaw CreateEnergyActivityRawData(object persistenceManager)
        {
            // If the argument is not a UnitOfWork, the as cast below yields null, and that null is
            // passed on to the typed overload.
            guardPersistenceManager(persistenceManager);

            return this.CreateEnergyActivityRawData(persistenceManager as UnitOfWork);
        }

        #endregion
        
        #region implement MyData.SustainabilityModule.Entity.Interface.ISustainabilityEntityFactory<UnitOfWork>

        
        public IEnergyActivityDataRaw CreateEnergyActivityRawData(UnitOfWork persistenceManager)
        {
            return new XPO.EnergyActivityDataRawXPO(persistenceManager);
        }

        
        #endregion

    }
}
