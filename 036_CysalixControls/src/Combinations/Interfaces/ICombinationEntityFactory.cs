/*
 * Declares factories that create combinations inside a persistence manager, with or without a
 * starting description. The untyped form takes the manager as object. The generic form limits it
 * to a disposable reference type.
 */
using Cysalix.Data.Database.Interface;
using System;

namespace Cysalix.Controls.Combinations.Interfaces
{
    public interface ICombinationEntityFactory : IEntityFactory
    {
        ICombination CreateCombination(object persistenceManager);
        ICombination CreateCombination(object persistenceManager, string description);
    }

    public interface ICombinationEntityFactory<PersistenceManager> : IEntityFactory<PersistenceManager> where PersistenceManager : class, IDisposable
    {
        ICombination CreateCombination(PersistenceManager persistenceManager);
        ICombination CreateCombination(PersistenceManager persistenceManager, string description);
    }
}
