using System;
using System.Collections;
using System.Collections.Generic;
using Cysalix.Data.Database.Interface;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

namespace Cysalix.Data.Database.XPO.Entity
{
    /// <summary>
    /// Manages the EntityFactoryXpo
    /// </summary>
    public abstract class EntityFactoryXpo : IEntityFactory, IEntityFactory<UnitOfWork>
    {
        /// <summary>
        /// Exposes the typed UnitOfWork factory through the non-generic interface as an
        /// IDisposable.
        /// </summary>
        IDisposable IEntityFactory.CreatePersistenceManager()
        {
            return CreatePersistenceManager();
        }
        
        /// <summary>
        /// Commits local Changes to the persistence store
        /// </summary>
        /// <param name="persistenceManager">A persistent manager to interact with.</param>
        public void CommitChanges(Object persistenceManager)
        {
            // Every object-typed overload checks the manager first, so a wrong type fails with
            // ArgumentException instead of a null reference after the "as" cast.
            guardPersistenceManager(persistenceManager);
            CommitChanges(persistenceManager as UnitOfWork);
        }
        
        /// <summary>
        /// Discards local changes made to the persistence 
        /// store.
        /// </summary>
        /// <param name="persistenceManager">A persistent manager to interact with.</param>
        public void RejectChanges(object persistenceManager)
        {
            guardPersistenceManager(persistenceManager);
            RejectChanges(persistenceManager as UnitOfWork);
        }
        
        /// <summary>
        /// Finds a specific instance of an object in the persistence store by the object's Identity value.
        /// If the transaction is in progress and the object was not created in the transaction, we need to attempt
        /// a Find object to ensure we return the lastest record in that transaction.
        /// </summary>
        /// <param name="objectType">Type of object being sought</param>
        /// <param name="id">Identity value</param>
        /// <returns>Object identified identified by the given object type and id</returns>
        public object GetObjectByID(Object persistenceManager, Type objectType, Object id)
        {
            guardPersistenceManager(persistenceManager);
            return GetObjectByID(persistenceManager as UnitOfWork, objectType, id);
        }

        /// <summary>
        /// Finds a specific instance of an object in the persistence store by the object's Identity value.
        /// If the transaction is in progress and the object was not created in the transaction, we need to attempt
        /// a Find object to ensure we return the lastest record in that transaction.
        /// </summary>
        /// <typeparam name="ObjectType">Type of object being sought</typeparam>
        /// <param name="id">Identity value</param>
        /// <returns>Object identified by the given object type and id</returns>
        public ObjectType GetObjectByID<ObjectType>(Object persistenceManager, Object id)
        {
            guardPersistenceManager(persistenceManager);
            return this.GetObjectByID<ObjectType>(persistenceManager as UnitOfWork, id);
        }

        /// <summary>
        /// Retrieve a list of objects, the query performed is equivalent to SELECT * FROM table.
        /// Select all operation. This should be avoided on large tables, as it may cause a large amount of 
        /// data to be loaded into memory and may result in the expensive and unnecessary manipulation of 
        /// SQL Data.
        /// </summary>
        /// <typeparam name="ObjectType">The type of object to generate select queries for</typeparam>
        /// <returns>IEnumerable List of the object set.</returns>
        public IEnumerable GetObjects(Object persistenceManager, Type objectType)
        {
            guardPersistenceManager(persistenceManager);
            return GetObjects(persistenceManager as UnitOfWork, objectType);
        }

        /// <summary>
        /// Retrieve a list of objects, the query performed is equivalent to SELECT * FROM table.
        /// 
        /// Select all operation. This should be avoided n large tables, as it may cause a large amount of 
        /// data to be loaded into memory and may result in the expensive and unnecessary manipulation of 
        /// SQL Data.
        /// </summary>
        /// <typeparam name="ObjectType">The type of object to generate select queries for</typeparam>
        /// <returns>IEnumerable List of the object set.</returns>
        public IEnumerable<ObjectType> GetObjects<ObjectType>(Object persistenceManager)
        {
            guardPersistenceManager(persistenceManager);
            return this.GetObjects<ObjectType>(persistenceManager as UnitOfWork);
        }
        
        /// <summary>
        /// Retrieve a list of objects, the query performed is equivalent to SELECT * FROM table WHERE [criteria].
        /// Gather a set of objects from the Persistence Store using a Filtering Operator.
        /// </summary>
        /// <param name="objectType">The type of object to generate select queries for</param>
        /// <param name="criteriaOperator">Criteria Operator to filter the SQL (WHERE Clause)</param>
        /// <returns>IEnumerable list of the object set</returns>
        public IEnumerable GetObjects(Object persistenceManager, Type objectType, CriteriaOperator criteriaOperator)
        {
            guardPersistenceManager(persistenceManager);
            return GetObjects(persistenceManager as UnitOfWork, objectType, criteriaOperator);
        }

        /// <summary>
        /// Retrieve a list of objects, the query performed is equivalent to SELECT * FROM table WHERE [criteria].
        /// Gather a set of objects from the Persistence Store using a Filtering Operator.
        /// </summary>
        /// <typeparam name="ObjectType">The type of object to generate select queries for</typeparam>
        /// <param name="criteriaOperator">Criteria Operator to filter the SQL (WHERE Clause)</param>
        /// <returns>IEnumerable list of the object set</returns>
        public IEnumerable<ObjectType> GetObjects<ObjectType>(Object persistenceManager, CriteriaOperator criteriaOperator)
        {
            guardPersistenceManager(persistenceManager);
            return this.GetObjects<ObjectType>(persistenceManager as UnitOfWork, criteriaOperator);
        }
        
        /// <summary>
        /// Creates a new instance of the Persistence Manager (UnitOfWork)
        /// </summary>
        /// <returns>New instance of a UnitOfWork</returns>
        public UnitOfWork CreatePersistenceManager()
        {
            return new UnitOfWork();
        }

        /// <summary>
        /// Commits local Changes to the persistence store
        /// </summary>
        /// <param name="persistenceManager">A persistent manager to interact with.</param>
        public void CommitChanges(UnitOfWork persistenceManager)
        {
            persistenceManager.CommitChanges();
        }

        /// <summary>
        /// Discards local changes made to the persistence 
        /// store.
        /// </summary>
        /// <param name="persistenceManager">A persistent manager to interact with.</param>
        public void RejectChanges(UnitOfWork persistenceManager)
        {
            // Rejecting changes reloads the changed objects from the store. It does not roll back
            // a database transaction.
            persistenceManager.ReloadChangedObjects();
        }
        
        /// <summary>
        /// Finds a specific instance of an object in the persistence store by the object's Identity value.
        /// If the transaction is in progress and the object was not created in the transaction, we need to attempt
        /// a Find object to ensure we return the lastest record in that transaction.
        /// </summary>
        /// <typeparam name="ObjectType">Type of object being sought</typeparam>
        /// <param name="id">Identity value</param>
        /// <returns>Object identified by the given object type and id</returns>
        public object GetObjectByID(UnitOfWork persistenceManager, Type objectType, Object id)
        {
            // Looks up the object by key first, which can use objects already loaded in the
            // session.
            object foundObject = persistenceManager.GetObjectByKey(objectType, id);
            // The fallback runs only when the key lookup returns null inside an open transaction.
            // It searches with transaction-aware evaluation, so it sees changes not yet committed.
            // Outside a transaction, a miss returns null.
            if (foundObject == null && persistenceManager.InTransaction)
            {
                XPClassInfo classInfo = persistenceManager.GetClassInfo(objectType);
                // Builds the criteria from the class's key property name, so this works whatever
                // the key member is called.
                BinaryOperator opp = new BinaryOperator(classInfo.KeyProperty.Name, id);
                foundObject = persistenceManager.FindObject(PersistentCriteriaEvaluationBehavior.InTransaction, objectType, opp);
            }
            return foundObject;
        }

        /// <summary>
        /// Finds a specific instance of an object in the persistence store by the object's Identity value.
        /// If the transaction is in progress and the object was not created in the transaction, we need to attempt
        /// a Find object to ensure we return the lastest record in that transaction.
        /// </summary>
        /// <typeparam name="ObjectType">Type of object being sought</typeparam>
        /// <param name="id">Identity value</param>
        /// <returns>Object identified by the given object type and id</returns>
        public ObjectType GetObjectByID<ObjectType>(UnitOfWork persistenceManager, Object id)
        {
            // Throws InvalidCastException when no object is found and ObjectType is a value type.
            // For a reference type, the result is null.
            return (ObjectType)GetObjectByID(persistenceManager, typeof(ObjectType), id);
        }
        
        /// <summary>
        /// Retrieve a list of objects, the query performed is equivalent to SELECT * FROM table.
        /// Select all operation. This should be avoided n large tables, as it may cause a large amount of 
        /// data to be loaded into memory and may result in the expensive and unnecessary manipulation of 
        /// SQL Data.
        /// </summary>
        /// <typeparam name="ObjectType">The type of object to generate select queries for</typeparam>
        /// <returns>IEnumerable List of the object set.</returns>
        public IEnumerable GetObjects(UnitOfWork persistenceManager, Type objectType)
        {
            // The collection is returned unloaded. It queries the store when it is first
            // enumerated.
            return new XPCollection(persistenceManager, objectType);
        }

        /// <summary>
        /// Retrieve a list of objects, the query performed is equivalent to SELECT * FROM table.
        /// Select all operation. This should be avoided n large tables, as it may cause a large amount of 
        /// data to be loaded into memory and may result in the expensive and unnecessary manipulation of 
        /// SQL Data.
        /// </summary>
        /// <typeparam name="ObjectType">The type of object to generate select queries for</typeparam>
        /// <returns>IEnumerable List of the object set.</returns>
        public IEnumerable<ObjectType> GetObjects<ObjectType>(UnitOfWork persistenceManager)
        {
            return new XPCollection<ObjectType>(persistenceManager);
        }
        
        /// <summary>
        /// Gather a set of objects from the Persistence Store using a Filtering Operator.
        /// </summary>
        public IEnumerable GetObjects(UnitOfWork persistenceManager, Type objectType, CriteriaOperator criteriaOperator)
        {
            // A null criteria operator loads every object of the type, the same as the unfiltered
            // overload.
            return new XPCollection(persistenceManager, objectType, criteriaOperator);
        }

        /// <summary>
        /// Gather a set of objects from the Persistence Store using a Filtering Operator.
        /// </summary>
        public IEnumerable<ObjectType> GetObjects<ObjectType>(UnitOfWork persistenceManager, CriteriaOperator criteriaOperator)
        {
            return new XPCollection<ObjectType>(persistenceManager, criteriaOperator);
        }

        /// <summary>
        /// A null manager also fails this check, because "is" is false for null.
        /// </summary>
        protected static void guardPersistenceManager(Object persistenceManager)
        {
            if (!(persistenceManager is UnitOfWork))
            {
                throw new ArgumentException("Must be of type UnitOfWork.", "persistenceManager");
            }
        }
    }
}
