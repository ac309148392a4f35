using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;

namespace Cysalix.Data.Database.Interface
{
    /// <summary>
    /// A typed form of IEntityFactory. The manager must be disposable, so callers should wrap it in
    /// using.
    /// </summary>
    public interface IEntityFactory<PersistenceManager>
        where PersistenceManager : class, IDisposable
    {

        /// <summary>
        /// Creates a persistence manager that can be used to get (and save) objects from the database
        /// </summary>
        PersistenceManager CreatePersistenceManager();

        /// <summary>
        /// Commits the work tracked by this manager; RejectChanges discards it.
        /// </summary>
        void CommitChanges(PersistenceManager persistenceManager);

        void RejectChanges(PersistenceManager persistenceManager);

        /// <summary>
        /// Gets an object by its interface type and persistence object ID.  The returned object is simply cast as an object so it is up to the calling object to do the casting
        /// </summary>
        /// <param name="objectType">The interface to get the object from; usually cast from sender object in comboboxes; any call requires the object to be an interface</param>
        /// <param name="id">The object id</param>
        /// <returns>object type (usually IPersistenceObject implemented)</returns>
        object GetObjectByID(PersistenceManager persistenceManager, Type objectType, object id);

        /// <summary>
        /// Gets an object by its interface type and persistence object ID.  The returned object is simply cast as an object so it is up to the calling object to do the casting
        /// </summary>
        /// <typeparam name="ObjectType">The interface to get the object from; usually cast from sender object in comboboxes; any call requires the object to be an interface</typeparam>
        /// <param name="id">The object id</param>
        /// <returns>Interface object type (usually IPersistenceObject implemented)</returns>
        ObjectType GetObjectByID<ObjectType>(PersistenceManager persistenceManager, object id);
        /// <summary>
        /// Returns all objects of the requested type
        /// </summary>
        /// <param name="objectType">The interface type to return objects from</param>
        System.Collections.IEnumerable GetObjects(PersistenceManager persistenceManager, Type objectType);

        /// <summary>
        /// The typed form of GetObjects.
        /// </summary>
        IEnumerable<ObjectType> GetObjects<ObjectType>(PersistenceManager persistenceManager);

        /// <summary>
        /// These two overloads take the manager as object, unlike the others here, so the type
        /// check happens only at run time.
        /// </summary>
        System.Collections.IEnumerable GetObjects(object persistenceManager, Type objectType, CriteriaOperator criteriaOperator);

        IEnumerable<ObjectType> GetObjects<ObjectType>(object persistenceManager, CriteriaOperator criteriaOperator);
    }

    /// <summary>
    /// An untyped form of the factory; every manager is passed as object and must be what the
    /// factory created.
    /// </summary>
    public interface IEntityFactory
    {
        /// <summary>
        /// Creates a persistence manager that can be used to get (and save) objects from the database
        /// </summary>
        IDisposable CreatePersistenceManager();

        /// <summary>
        /// The manager must come from CreatePersistenceManager on this same factory.
        /// </summary>
        void CommitChanges(object persistenceManager);

        void RejectChanges(object persistenceManager);

        /// <summary>
        /// Gets an object by its interface type and persistence object ID.  The returned object is simply cast as an object so it is up to the calling object to do the casting
        /// </summary>
        /// <param name="objectType">The interface to get the object from; usually cast from sender object in comboboxes; any call requires the object to be an interface</param>
        /// <param name="id">The object id</param>
        /// <returns>object type (usually IPersistenceObject implemented)</returns>
        object GetObjectByID(object persistenceManager, Type objectType, object id);

        /// <summary>
        /// Gets an object by its interface type and persistence object ID.  The returned object is simply cast as an object so it is up to the calling object to do the casting
        /// </summary>
        /// <typeparam name="ObjectType">The interface to get the object from; usually cast from sender object in comboboxes; any call requires the object to be an interface</typeparam>
        /// <param name="id">The object id</param>
        /// <returns>Interface object type (usually IPersistenceObject implemented)</returns>
        ObjectType GetObjectByID<ObjectType>(object persistenceManager, object id);
        /// <summary>
        /// Returns all objects of the requested type
        /// </summary>
        /// <param name="objectType">The interface type to return objects from</param>
        System.Collections.IEnumerable GetObjects(object persistenceManager, Type objectType);

        /// <summary>
        /// Same as the Type overload, returning typed results.
        /// </summary>
        IEnumerable<ObjectType> GetObjects<ObjectType>(object persistenceManager);
        /// <summary>
        /// The criteriaOperator uses DevExpress filter criteria to restrict which objects are
        /// returned.
        /// </summary>
        System.Collections.IEnumerable GetObjects(object persistenceManager, Type objectType, CriteriaOperator criteriaOperator);

        IEnumerable<ObjectType> GetObjects<ObjectType>(object persistenceManager, CriteriaOperator criteriaOperator);
    }
}
