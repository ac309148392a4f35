/*
 * Builds domain objects from source rows and keeps two caches per domain type: objects newly
 * created and existing objects that were updated. The constructor has the derived class register
 * one row-to-object delegate per type and then both caches. It rejects the setup unless every type
 * in the descriptor's DomainObjects has a delegate, a new-object cache and an updated-object
 * cache. ImportStrategyBase calls GetObject for each row, wraps the property assignments in
 * BeginEdit and EndEdit, then calls SaveImportedObjectsToDataStore and reads the results through
 * the cache getters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace Cysalix.DataExchange.Core
{
    public abstract class ImportHelperBase : IImportHelper, IDomainObjectManager
    {
        #region Abstract methods
        public abstract IDisposable GetPersistenceManager();
        public abstract void SaveImportedObjectsToDataStore(DbConnection connection = null, MappingDetails mappings = null);
        /// <summary>
        /// Defines a delegate to create new domain object for each different
        /// object types...
        /// </summary>
        protected abstract void DefineGetDelegates();
        /// <summary>
        /// Defines a collection that keeps track of all new objects to be imported...
        /// </summary>
        protected abstract void DefineNewObjectCache();
        /// <summary>
        /// Defines a collection that keeps track of all objects that already exist and
        /// has been updated as the result of the importation of the source...
        /// </summary>
        protected abstract void DefineUpdatedObjectCache();
        #endregion Abstract methods
        
        #region delegate declaration
        /// <summary>
        /// Receives the source row and the object from GetPersistenceManager. ImportStrategyBase
        /// treats a null result as a row that could not be converted, logs it and skips it.
        /// </summary>
        protected delegate object GetObjectDelegate(IRow row, IDisposable persistenceManager);
        #endregion delegate declaration

        #region readonly instance variables
        protected readonly IDataContainer dataContainer;
        protected readonly Dictionary<Type, GetObjectDelegate> getDelegates =
            new Dictionary<Type, GetObjectDelegate>();
        /// <summary>
        /// Keyed by domain type. Only the values of each IDictionary are read here; the derived
        /// class chooses the keys.
        /// </summary>
        protected readonly Dictionary<Type, IDictionary> newObjects =
            new Dictionary<Type, IDictionary>();
        protected readonly Dictionary<Type, IDictionary> updatedObjects =
            new Dictionary<Type, IDictionary>(); 
        #endregion readonly instance variables

        #region Constructors
        public ImportHelperBase(IDataContainer dataContainer, IDomainDescriptorBase descriptor)
        {
            this.dataContainer = dataContainer;
            DefineGetDelegates();
            // Runs after DefineGetDelegates, so validate sees both the delegates and the two
            // caches.
            defineObjectCache();
            validate(descriptor);
        }

        private void validate(IDomainDescriptorBase descriptor)
        {
            foreach (Type type in descriptor.DomainObjects)
            {
                if (!getDelegates.ContainsKey(type))
                {
                    throw new Exception(string.Format(
                        "Type: '{0} does not have a GetObjectDelegate.", type.Name));
                }

                if (!newObjects.ContainsKey(type))
                {
                    throw new Exception(string.Format(
                        "Type: '{0}' does not have a new objects cache.", type.Name));
                }

                if (!updatedObjects.ContainsKey(type))
                {
                    throw new Exception(string.Format(
                        "Type: '{0}' does not have updated objects cache.", type.Name));
                }
            }
        }
        #endregion Constructors

        #region instance methods
        public object GetObject(Type objectType, IRow row, IDisposable persistenceManager)
        {
            // Throws KeyNotFoundException for a type without a registered delegate.
            return getDelegates[objectType].Invoke(row, persistenceManager);
        }

        public IEnumerable GetImportedObjects(Type objectType)
        {
            ArrayList list = new ArrayList();            
            // New objects come first, then updated ones. The result is a separate list, so objects
            // added to the caches later do not appear in it.
            list.AddRange(newObjects[objectType].Values);
            list.AddRange(updatedObjects[objectType].Values);
            return list;
        }
        
        public IEnumerable GetNewObjects(Type objectType)
        {
            // Returns the cache's Values directly, without copying them into a list as
            // GetImportedObjects does.
            return newObjects[objectType].Values;
        }

        public IEnumerable GetUpdatedObjects(Type objectType)
        {
            return updatedObjects[objectType].Values;
        }

        /// <summary>
        /// Called before any property of an imported object is set; EndEdit is called after the
        /// last one. Both do nothing unless overridden.
        /// </summary>
        public virtual void BeginEdit(object importedObject)
        {            
        }

        public virtual void EndEdit(object importedObject)
        {            
        } 
        #endregion instance methods

        #region helper methods
        private void defineObjectCache()
        {
            DefineNewObjectCache();
            DefineUpdatedObjectCache();
        } 
        #endregion helper methods
    }
}
