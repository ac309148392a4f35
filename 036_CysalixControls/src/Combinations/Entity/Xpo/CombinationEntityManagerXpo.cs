/*
 * Holds a single static manager that maps the combination interfaces to their XPO entity classes
 * and exposes a shared factory. Callers reach it only through CombinationEntityManager, because
 * the constructor is private. The static constructor builds the factory and the instance, and the
 * instance constructor registers four interface-to-class pairs.
 */
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Data.Database.Interface;
using Cysalix.Data.Database.Toolkit;

namespace Cysalix.Controls.Combinations.Entity.Xpo
{
    public class CombinationEntityManagerXpo : EntityManager<ICombinationEntityFactory>
    {
        private static readonly CombinationEntityManagerXpo instance;
        public static IEntityManager<ICombinationEntityFactory> CombinationEntityManager { get { return instance; } }
        private static readonly ICombinationEntityFactory entityFactory;

        static CombinationEntityManagerXpo()
        {
            // The factory is assigned before the instance is built, so EntityFactory is already
            // set once the instance exists.
            entityFactory = new CombinationEntityFactoryXpo();
            instance = new CombinationEntityManagerXpo();
        }

        private CombinationEntityManagerXpo()
        {
            this.registerEntities();
        }

        private void registerEntities()
        {
            // Each pair tells the base manager which concrete XPO class stands behind a
            // combination interface.
            this.RegisterConcreteTypes<ICombination, Entity.Combination>();
            this.RegisterConcreteTypes<ICombinationState, Entity.CombinationState>();
            this.RegisterConcreteTypes<IParameter, Entity.Parameter>();
            this.RegisterConcreteTypes<IParameterState, Entity.ParameterState>();
        }

        public override ICombinationEntityFactory EntityFactory
        {
            get { return entityFactory; }
        }
    }
}
