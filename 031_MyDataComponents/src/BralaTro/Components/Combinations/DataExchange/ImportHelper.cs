/*
 * Turns imported rows into combination-state and parameter-state entities. The base class calls
 * the Define methods to register a get delegate and a new and an updated cache for each type. Each
 * delegate reads ids from a row and looks for the entity first in this import's caches, then in
 * the store by Guid. If it is not found there, it creates or obtains the entity under its parent.
 * Lookups and creations use the persistence manager that GetPersistenceManager stores in a field,
 * and SaveImportedObjectsToDataStore commits the manager held in that same field.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlTypes;
using Cysalix.DataExchange.Core;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.DataExchange.Core.Util;
using log4net;
using Cysalix.Common.Util;
using static Cysalix.Controls.Combinations.CombinationManager;
using Cysalix.Data.Database.Interface;
using DataConverter = Cysalix.Common.Util.DataConverter;

namespace MyData.Components.Combinations.DataExchange
{
    public class ImportHelper : ImportHelperBase
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ImportHelper));
        /// <summary>
        /// Entities seen during this import, keyed by the row id's string form; the base class
        /// receives them through DefineNewObjectCache and DefineUpdatedObjectCache, and getObject
        /// reads them back.
        /// </summary>
        readonly Dictionary<string, ICombinationState> newCombinationStates = new Dictionary<string, ICombinationState>();
        readonly Dictionary<string, IParameterState> newParameterStates = new Dictionary<string, IParameterState>();
        readonly Dictionary<string, ICombinationState> updatedCombinationStates = new Dictionary<string, ICombinationState>();
        readonly Dictionary<string, IParameterState> updatedParameterStates = new Dictionary<string, IParameterState>();
        private IDisposable persistenceManager;

        public ImportHelper(MDCombinationDataContainer dataContainer, IDomainDescriptorBase domainDescriptor)
            : base(dataContainer, domainDescriptor)
        {
        }

        private MDCombinationDataContainer DataContainer
        {
            get { return (MDCombinationDataContainer)dataContainer; }
        }

        /// <summary>
        /// Created once and then reused, so every get delegate and the final commit work on the
        /// same manager.
        /// </summary>
        public override IDisposable GetPersistenceManager()
        {
            if (persistenceManager == null)
            {
                persistenceManager = CombinationEntityManager.EntityFactory.CreatePersistenceManager();
            }
            return persistenceManager;
        }

        public override void SaveImportedObjectsToDataStore(DbConnection connection = null, MappingDetails mappings = null)
        {
            // Commits through the manager held in the field; the connection and mappings arguments
            // are not used.
            CombinationEntityManager.EntityFactory.CommitChanges(persistenceManager);
        }

        /// <summary>
        /// Defines the functions which retrieve (or create) a new (or existing) entity object
        /// </summary>
        protected override void DefineGetDelegates()
        {
            getDelegates.Add(typeof(ICombinationState), getCombinationState);
            getDelegates.Add(typeof(IParameterState), getParameterState);
        }

        /// <summary>
        /// Defines the dictionaries used by the above functions to cache the newly created entity objects
        /// </summary>
        protected override void DefineNewObjectCache()
        {
            newObjects.Add(typeof(ICombinationState), newCombinationStates);
            newObjects.Add(typeof(IParameterState), newParameterStates);
        }

        /// <summary>
        /// Defines the dictionaries used by the above functions to cache the updated entity objects,
        /// that is entity objects that exist persisted, and will be overwritten.
        /// </summary>
        protected override void DefineUpdatedObjectCache()
        {
            updatedObjects.Add(typeof(ICombinationState), updatedCombinationStates);
            updatedObjects.Add(typeof(IParameterState), updatedParameterStates);
        }

        /// <summary>
        /// Searches three places in order: the new cache, then the updated cache, then the store. A
        /// type with no cache registered in the Define methods, such as ICombination or IParameter
        /// here, goes straight to the store. The id's string form is the cache key.
        /// </summary>
        private T getObject<T>(object persistenceManager, object id) where T : class
        {
            string idstring = id.ToString();
            if (newObjects.ContainsKey(typeof(T)))
            {
                var dict = (IDictionary<string, T>)newObjects[typeof(T)];
                if (dict.ContainsKey(idstring))
                {
                    return dict[idstring];
                }
            }

            if (updatedObjects.ContainsKey(typeof(T)))
            {
                var dict = (IDictionary<string, T>)updatedObjects[typeof(T)];
                if (dict.ContainsKey(idstring))
                {
                    return dict[idstring];
                }
            }

            // Any failure, whether converting the id to a Guid or looking it up, returns null
            // instead of throwing. For example, an id of "abc" is not a Guid, so the call yields
            // null and callers treat it as not found.
            try
            {
                Guid guid = DataConverter.ConvertData<string, Guid>(idstring);
                return CombinationEntityManager.GetObjectByID<T>(persistenceManager, guid);
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Resolves a CombinationState row. It returns the existing state if the id is known,
        /// otherwise a new state added to the combination named by the row's combination id, or
        /// null if that combination cannot be found.
        /// </summary>
        private ICombinationState getCombinationState(IRow row, IDisposable persistenceManager)
        {
            IColumn idColumn = row.Owner[DataContainer.CombinationState.IDColumn.ColumnName];
            IColumn combinationIDColumn = row.Owner[DataContainer.CombinationState.CombinationIDColumn.ColumnName];

            object id = row[idColumn];
            object combinationId = row[combinationIDColumn];

            var combinationState = getObject<ICombinationState>(persistenceManager, id);
            if (combinationState != null)
            {
                // The cache lookup above may return an entity already cached in this import, so it
                // is stored without adding the same key twice and is kept out of the updated cache if new.
                if (!newCombinationStates.ContainsKey(id.ToString()))
                {
                    updatedCombinationStates[id.ToString()] = combinationState;
                }
                return combinationState;
            }

            // Reached only when the state id is unknown, so the row's combination id decides where
            // the new state is attached.
            var combination = getObject<ICombination>(persistenceManager, combinationId);
            if (combination == null)
            {
                logger.DebugFormat("getCombinationState(): Combination with id '{0}' was not found.", combinationId);
                return null;
            }

            combinationState = combination.AddCombinationState();
            // Cached under the row id so that later parameter-state rows referring to this id find
            // the state through getObject before anything is committed.
            newCombinationStates.Add(id.ToString(), combinationState);
            return combinationState;
        }

        /// <summary>
        /// Resolves a ParameterState row. It returns an existing state found by id, otherwise the
        /// state that the referenced combination state holds for the referenced parameter. It
        /// returns null when either parent cannot be found.
        /// </summary>
        private IParameterState getParameterState(IRow row, IDisposable persistenceManager)
        {
            IColumn idColumn = row.Owner[DataContainer.ParameterState.IDColumn.ColumnName];
            object id = row[idColumn];

            var parameterState = getObject<IParameterState>(persistenceManager, id);
            if (parameterState != null)
            {
                // Indexer assignment, so a row id seen again replaces the entry instead of
                // throwing.
                updatedParameterStates[id.ToString()] = parameterState;
                return parameterState;
            }

            IColumn combinationStateIDColumn = row.Owner[DataContainer.ParameterState.CombinationStateIDColumn.ColumnName];
            object combinationStateId = row[combinationStateIDColumn];

            var combinationState = getObject<ICombinationState>(persistenceManager, combinationStateId);
            if (combinationState == null)
            {
                logger.DebugFormat("getParameterState(): Combination state with id '{0}' was not found.", combinationStateId);
                return null;
            }

            IColumn parameterIDColumn = row.Owner[DataContainer.ParameterState.ParameterIDColumn.ColumnName];
            object parameterId = row[parameterIDColumn];
            var parameter = getObject<IParameter>(persistenceManager, parameterId);

            if (parameter == null)
            {
                logger.DebugFormat("getParameterState(): Parameter with id '{0}' was not found.", parameterId);
                return null;
            }

            // The combination state's indexer supplies the state for this parameter; no object is
            // constructed here.
            parameterState = combinationState[parameter];

            // Add throws if the id is already cached, but a repeated id is normally found by
            // getObject above, which checks the updated cache first.
            updatedParameterStates.Add(id.ToString(), parameterState);
            return parameterState;
        }
    }
}
