/*
 * Creates combination entities bound to an XPO unit of work. The object-typed overloads pass the
 * persistence manager through the base guard, cast it with 'as' and forward to the UnitOfWork
 * overloads. The description overload creates the entity first and then assigns the description.
 */
using DevExpress.Xpo;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Data.Database.XPO.Entity;

namespace Cysalix.Controls.Combinations.Entity.Xpo
{
    class CombinationEntityFactoryXpo : EntityFactoryXpo, ICombinationEntityFactory, ICombinationEntityFactory<UnitOfWork>
    {
        public ICombination CreateCombination(object persistenceManager)
        {
            EntityFactoryXpo.guardPersistenceManager(persistenceManager);
            // If the guard lets through an object that is not a UnitOfWork, 'as' forwards null.
            return this.CreateCombination(persistenceManager as UnitOfWork);
        }

        public ICombination CreateCombination(object persistenceManager, string description)
        {
            EntityFactoryXpo.guardPersistenceManager(persistenceManager);
            return this.CreateCombination(persistenceManager as UnitOfWork, description);
        }

        public ICombination CreateCombination(UnitOfWork persistenceManager)
        {
            return new Entity.Combination(persistenceManager);
        }

        public ICombination CreateCombination(UnitOfWork persistenceManager, string description)
        {
            var combination = this.CreateCombination(persistenceManager);
            // Assigning through the entity setter also raises the combination's DescriptionChanged
            // event.
            combination.Description = description;
            return combination;
        }
    }
}
