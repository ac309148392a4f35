/*
 * Provides one shared entity manager for the sustainability entities, built once in the static
 * constructor. The factory is created before the instance. The private constructor registers which
 * XPO class backs each entity interface, so callers get both the mapping and the factory through
 * the static property.
 */
using System.Windows.Forms;
using Cysalix.Data.Database.Toolkit;
using Cysalix.Data.Database.Interface;
using Cysalix.Common;
using Cysalix.Common.Sustainability;
using MyData.SustainabilityModule.Entity.Interface;

namespace MyData.SustainabilityModule.Entity
{
    public class SustainabilityEntityManagerXpo : EntityManager<ISustainabilityEntityFactory>
    {
        private static readonly SustainabilityEntityManagerXpo instance;
        private static readonly ISustainabilityEntityFactory entityFactory;

        static SustainabilityEntityManagerXpo()
        {
            entityFactory = new SustainabilityEntityFactoryXpo();
            instance = new SustainabilityEntityManagerXpo();
        }

        public static IEntityManager<ISustainabilityEntityFactory> CombinationEntityManager
        {
            get
            {
                return instance;
            }
        }

        private SustainabilityEntityManagerXpo()
        {
            registerEntities();
        }

        private void registerEntities()
        {
            // Maps each entity interface to its concrete XPO class; two pairs are registered.
            base.RegisterConcreteTypes<IEnergyActivityDataRaw, XPO.EnergyActivityDataRawXPO>();
            base.RegisterConcreteTypes<IEnergyUsageReportXPO, XPO.EnergyUsageReportXPO>();
        }

        public override ISustainabilityEntityFactory EntityFactory
        {
            get { return entityFactory; }
        }

    }
}
