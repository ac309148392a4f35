using System;
using System.Collections;

namespace Cysalix.DataExchange.Core
{
    /// <summary>
    /// Gives access to the domain objects produced by an import.
    /// </summary>
    public interface IDomainObjectManager
    {
        /// <summary>
        /// Get the objects (both new and updated objects) of specified type to be imported.
        /// </summary>
        /// <param name="objectType">The type of objects.</param>
        /// <returns>the specified typed objects</returns>
        IEnumerable GetImportedObjects(Type objectType);

        /// <summary>
        /// Get the newly imported objects, they are objects that represent data in the source but no
        /// matched data at the target.
        /// 
        /// It should be domain object type.
        /// </summary>
        /// <param name="objectType">The type of objects.</param>
        /// <returns>the specified typed objects</returns>
        IEnumerable GetNewObjects(Type objectType);

        /// <summary>
        /// Get the updated imported objects, they are objects that represent data in the source and
        /// matched data at the target.
        /// 
        /// It should be domain object type.
        /// </summary>
        /// <param name="objectType">The type of objects.</param>
        /// <returns>the specified typed objects</returns>
        IEnumerable GetUpdatedObjects(Type objectType);
    }
}
