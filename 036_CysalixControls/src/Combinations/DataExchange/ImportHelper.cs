/*
 * Gives each of the four row types a delegate that returns the object the row writes into, found
 * or made through the combination entity manager. Every delegate goes through resolve, which
 * records the returned object, keyed by itself, in the base class's new or updated cache for its
 * type. The commit uses the persistence manager that GetPersistenceManager stored, so that call
 * has to come before saving.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Data.Entity;
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.Combinations.DataExchange
{
    /// <summary>
    /// Turns the rows of a <see cref="CombinationDataContainer"/> into combinations. A row with
    /// the ID of a stored object updates it; otherwise a combination is found by its description,
    /// a parameter by its name in its combination, and a parameter's value by the result of its
    /// state and its parameter's name, or made. A state without ID is a new state. Everything is
    /// saved in one commit.
    /// </summary>
    public class ImportHelper : ImportHelperBase
    {
        /// <summary>
        /// One list serves both the new and the updated object caches, so a type added here gets
        /// both.
        /// </summary>
        private static readonly Type[] types = { typeof(ICombination), typeof(IParameter), typeof(ICombinationState), typeof(IParameterState) };
        /// <summary>
        /// Set by GetPersistenceManager; the commit uses whichever manager it made last.
        /// </summary>
        private IDisposable persistenceManager;

        public ImportHelper(CombinationDataContainer dataContainer, IDomainDescriptorBase descriptor)
            : base(dataContainer, descriptor)
        {
        }

        private static Cysalix.Data.Database.Interface.IEntityManager<ICombinationEntityFactory> manager
        {
            get { return CombinationManager.CombinationEntityManager; }
        }

        public override IDisposable GetPersistenceManager()
        {
            persistenceManager = manager.EntityFactory.CreatePersistenceManager();
            return persistenceManager;
        }

        public override void SaveImportedObjectsToDataStore(DbConnection connection = null, MappingDetails mappings = null)
        {
            manager.EntityFactory.CommitChanges(persistenceManager);
        }

        protected override void DefineGetDelegates()
        {
            // Only a combination's own row may create a combination (isOwnRow true); the other row
            // types only look theirs up by description.
            getDelegates.Add(typeof(ICombination), (row, pm) => combination(row, CombinationDataContainer.DESCRIPTION, pm, true));
            getDelegates.Add(typeof(IParameter), getParameter);
            getDelegates.Add(typeof(ICombinationState), getState);
            getDelegates.Add(typeof(IParameterState), getParameterState);
        }

        protected override void DefineNewObjectCache()
        {
            foreach (var type in types) newObjects.Add(type, new Dictionary<object, object>());
        }

        protected override void DefineUpdatedObjectCache()
        {
            foreach (var type in types) updatedObjects.Add(type, new Dictionary<object, object>());
        }

        /// <summary>
        /// Null and DBNull both come back as null, so a blank cell reads as no text and
        /// Guid.TryParse on it fails.
        /// </summary>
        private static string text(IRow row, string column)
        {
            var value = row[row.Owner[column]];
            return value == null || value is DBNull ? null : value.ToString();
        }

        /// <summary>
        /// The stored object with the row's ID, else the one found, else a new one (null when
        /// none may be made); each goes once into the new or updated objects.
        /// </summary>
        private T resolve<T>(IRow row, IDisposable pm, Func<T> find, Func<T> create) where T : class, IPersistenceObject
        {
            Guid id;
            // A blank or non-Guid ID skips the store lookup, and an ID whose object comes back
            // null falls through to find.
            T found = Guid.TryParse(text(row, CombinationDataContainer.ID), out id) ? manager.GetObjectByID<T>(pm, id) : null;
            found = found ?? find();
            if (found != null)
            {
                // An object made earlier in this import stays only among the new objects, so a
                // later row matching it does not also list it as updated.
                if (!newObjects[typeof(T)].Contains(found)) updatedObjects[typeof(T)][found] = found;
                return found;
            }
            // create may be null, as for parameter states; then a row that matches nothing returns
            // null.
            var created = create == null ? null : create();
            if (created != null) newObjects[typeof(T)][created] = created;
            return created;
        }

        private ICombination combination(IRow row, string descriptionColumn, IDisposable pm, bool isOwnRow)
        {
            var description = text(row, descriptionColumn);
            // Stored combinations are searched along with those made earlier in this import, so
            // two rows with the same description share one combination instead of making two.
            Func<ICombination> find = () => manager.GetObjects<ICombination>(pm)
                .Concat(newObjects[typeof(ICombination)].Values.Cast<ICombination>())
                .FirstOrDefault(c => c.Description == description);
            // A row of another type gets null when no combination matches its description.
            if (!isOwnRow) return find();
            return resolve(row, pm, find, () => manager.EntityFactory.CreateCombination(pm, description));
        }

        private object getParameter(IRow row, IDisposable pm)
        {
            var owner = combination(row, CombinationDataContainer.COMBINATION_DESCRIPTION, pm, false);
            var name = text(row, CombinationDataContainer.NAME);
            // A parameter without its combination can be neither found nor added, so resolve
            // returns null.
            return resolve(row, pm,
                () => owner == null ? null : owner.Parameters.FirstOrDefault(p => p.Name == name),
                () => owner == null ? null : owner.AddParameter());
        }

        private object getState(IRow row, IDisposable pm)
        {
            var owner = combination(row, CombinationDataContainer.COMBINATION_DESCRIPTION, pm, false);
            // A state has no key to match on: find always gives null, so a row without a matching
            // ID adds a new state to its combination.
            return resolve(row, pm, () => null, () => owner == null ? null : owner.AddCombinationState());
        }

        private object getParameterState(IRow row, IDisposable pm)
        {
            var owner = combination(row, CombinationDataContainer.STATE_COMBINATION_DESCRIPTION, pm, false);
            var result = text(row, CombinationDataContainer.STATE_RESULT);
            var name = text(row, CombinationDataContainer.PARAMETER_NAME);
            // Found through the state with the row's result and the parameter with the row's name,
            // then the state's indexer; with no create, a row matching neither gives null.
            return resolve<IParameterState>(row, pm, () =>
            {
                var state = owner == null ? null : owner.CombinationStates.FirstOrDefault(s => s.Result == result);
                var parameter = owner == null ? null : owner.Parameters.FirstOrDefault(p => p.Name == name);
                return state == null || parameter == null ? null : state[parameter];
            }, null);
        }
    }
}
