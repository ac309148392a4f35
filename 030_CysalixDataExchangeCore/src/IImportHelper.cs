/*
 * Extends the domain object manager with import operations: building an object from a row with a
 * persistence manager, obtaining that manager, saving imported objects, and bracketing edits.
 */
using System;
using System.Data.Common;

namespace Cysalix.DataExchange.Core
{
    /// <summary>
    /// Returns the objects which are ready for importing. 
    /// </summary>
    public interface IImportHelper : IDomainObjectManager
    {
        object GetObject(Type objectType, IRow row, IDisposable persistenceManager);
        IDisposable GetPersistenceManager();
        void SaveImportedObjectsToDataStore(DbConnection connection = null, MappingDetails mappings = null);
        void BeginEdit(object importedObject);
        void EndEdit(object importedObject);
    }
}
