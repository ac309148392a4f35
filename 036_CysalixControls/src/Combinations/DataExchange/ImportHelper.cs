using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.Combinations.DataExchange
{
    /// <summary>
    /// Turns the rows of a <see cref="CombinationDataContainer"/> into combinations: a
    /// combination is found by its description (or made), a parameter by its name in the
    /// combination, a state by its number in the combination and a parameter's value by its
    /// state and parameter. Everything is saved in one commit.
    /// </summary>
    public class ImportHelper : ImportHelperBase
    {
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
            getDelegates.Add(typeof(ICombination), getCombination);
            getDelegates.Add(typeof(IParameter), getParameter);
            getDelegates.Add(typeof(ICombinationState), getState);
            getDelegates.Add(typeof(IParameterState), getParameterState);
        }

        protected override void DefineNewObjectCache()
        {
            foreach (var type in new[] { typeof(ICombination), typeof(IParameter), typeof(ICombinationState), typeof(IParameterState) })
                newObjects.Add(type, new Dictionary<string, object>());
        }

        protected override void DefineUpdatedObjectCache()
        {
            foreach (var type in new[] { typeof(ICombination), typeof(IParameter), typeof(ICombinationState), typeof(IParameterState) })
                updatedObjects.Add(type, new Dictionary<string, object>());
        }

        private string text(IRow row, string column)
        {
            return Convert.ToString(row[row.Owner[column]]);
        }

        /// <summary>
        /// The object of the type already met under the key in this import, or the one found, or
        /// a new one; each goes once into the new or updated objects.
        /// </summary>
        private T remember<T>(string key, Func<T> find, Func<T> create) where T : class
        {
            if (newObjects[typeof(T)].Contains(key)) return (T)newObjects[typeof(T)][key];
            if (updatedObjects[typeof(T)].Contains(key)) return (T)updatedObjects[typeof(T)][key];
            var found = find();
            if (found != null)
            {
                updatedObjects[typeof(T)][key] = found;
                return found;
            }
            var created = create();
            newObjects[typeof(T)][key] = created;
            return created;
        }

        private ICombination combination(string description, IDisposable persistenceManager)
        {
            return remember(description,
                () => manager.GetObjects<ICombination>(persistenceManager).FirstOrDefault(c => c.Description == description),
                () => manager.EntityFactory.CreateCombination(persistenceManager, description));
        }

        private object getCombination(IRow row, IDisposable persistenceManager)
        {
            return combination(text(row, CombinationDataContainer.DESCRIPTION), persistenceManager);
        }

        private IParameter parameter(ICombination combination, string name)
        {
            return remember(combination.Description + "|" + name,
                () => combination.Parameters.FirstOrDefault(p => p.Name == name),
                () => { var created = combination.AddParameter(); created.Name = name; return created; });
        }

        private object getParameter(IRow row, IDisposable persistenceManager)
        {
            return parameter(combination(text(row, CombinationDataContainer.COMBINATION), persistenceManager), text(row, CombinationDataContainer.NAME));
        }

        private ICombinationState state(ICombination combination, string number)
        {
            int index;
            int.TryParse(number, out index);
            return remember(combination.Description + "|" + number,
                () => index > 0 ? combination.CombinationStates.ElementAtOrDefault(index - 1) : null,
                () => combination.AddCombinationState());
        }

        private object getState(IRow row, IDisposable persistenceManager)
        {
            return state(combination(text(row, CombinationDataContainer.COMBINATION), persistenceManager), text(row, CombinationDataContainer.STATE));
        }

        private object getParameterState(IRow row, IDisposable persistenceManager)
        {
            var owner = combination(text(row, CombinationDataContainer.COMBINATION), persistenceManager);
            var parameterState = state(owner, text(row, CombinationDataContainer.STATE))[parameter(owner, text(row, CombinationDataContainer.PARAMETER))];
            var key = owner.Description + "|" + text(row, CombinationDataContainer.STATE) + "|" + parameterState.Parameter.Name;
            updatedObjects[typeof(IParameterState)][key] = parameterState;
            return parameterState;
        }
    }
}
