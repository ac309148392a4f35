/*
 * Turns imported rows into valuation patterns and pattern states, finding existing ones or
 * creating new ones, and saves them at the end. The Define overrides register the two row readers
 * and the four caches with the base class. getPattern and getPatternState look a pattern up first
 * in this import's caches and then through ValuationPatternManager, and they record each result as
 * new or updated. Nothing is written until SaveImportedObjectsToDataStore runs, which saves all
 * new objects before all updated ones, with patterns ahead of states in each group.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Cysalix.Data;
using Cysalix.Data.Entity;
using Cysalix.DataExchange.Core;
using log4net;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using MyData.Data;
using Cysalix.Common.Util;

namespace MyData.Components.ValuationPatterns.DataExchange
{
    public class ImportHelper : ImportHelperBase
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ImportHelper));

        private ValuationPatternDataContainer DataContainer
        {
            get { return (ValuationPatternDataContainer) this.dataContainer; }
        }

        /// <summary>
        /// Patterns created during this import, keyed by pattern code.
        /// </summary>
        private readonly Dictionary<string, IValuationPattern> newPatterns = new Dictionary<string, IValuationPattern>();

        /// <summary>
        /// New states, keyed by getStateKey.
        /// </summary>
        private readonly Dictionary<string, IValuationPatternState> newPatternStates = new Dictionary<string, IValuationPatternState>();
        
        /// <summary>
        /// Existing patterns met by the import, keyed by pattern code.
        /// </summary>
        private readonly Dictionary<string, IValuationPattern> updatedPatterns = new Dictionary<string, IValuationPattern>();
        
        private readonly Dictionary<string, IValuationPatternState> updatedPatternStates = new Dictionary<string, IValuationPatternState>();

        public ImportHelper(ValuationPatternDataContainer dataContainer, IDomainDescriptorBase domainDescriptor) : base(dataContainer, domainDescriptor)
        {
        }

        /// <summary>
        /// No persistence manager is used; the row readers receive this null and never read it.
        /// </summary>
        public override IDisposable GetPersistenceManager()
        {
            return null;
        }

        /// <summary>
        /// Saves in four passes: new patterns, new states, updated patterns, then updated states.
        /// The foreach casts each cached object to IPersistenceObject, so a pattern or state that
        /// does not implement it throws InvalidCastException mid-save.
        /// </summary>
        public override void SaveImportedObjectsToDataStore(DbConnection connection = null, MappingDetails mappings = null)
        {
            foreach (IPersistenceObject pattern in this.newPatterns.Values)
            {
                pattern.Save();
            }

            foreach (IPersistenceObject patternState in this.newPatternStates.Values)
            {
                patternState.Save();
            }

            foreach (IPersistenceObject pattern in this.updatedPatterns.Values)
            {
                pattern.Save();
            }

            foreach (IPersistenceObject patternState in this.updatedPatternStates.Values)
            {
                patternState.Save();
            }
        }

        protected override void DefineGetDelegates()
        {
            this.getDelegates.Add(typeof (IValuationPattern), getPattern);
            this.getDelegates.Add(typeof(IValuationPatternState), getPatternState);
        }

        protected override void DefineNewObjectCache()
        {
            this.newObjects.Add(typeof (IValuationPattern), this.newPatterns);
            this.newObjects.Add(typeof (IValuationPatternState), this.newPatternStates);
        }

        protected override void DefineUpdatedObjectCache()
        {
            this.updatedObjects.Add(typeof (IValuationPattern), this.updatedPatterns);
            this.updatedObjects.Add(typeof(IValuationPatternState), this.updatedPatternStates);
        }

        /// <summary>
        /// Columns are found through row.Owner by the container table's column names, so the
        /// incoming rows must use those names.
        /// </summary>
        private IValuationPattern getPattern(IRow row, IDisposable persistenceManager)
        {
            var colPatternCode = row.Owner[DataContainer.Pattern.PatternCodeColumn.ColumnName];
            var patternCode = row[colPatternCode] as string;
            // A row without a code is skipped; the import logs it.
            if (string.IsNullOrEmpty(patternCode)) return null;

            var colDescription = row.Owner[DataContainer.Pattern.DescriptionColumn.ColumnName];
            var description = row[colDescription] as string;

            IValuationPattern pattern = getValuationPattern(patternCode);
            if (null != pattern)
            {
                logger.Debug(string.Format("Updating Valuation matrix: {0}", pattern.PatternCode));
                // Assigning by key lets a pattern code met again in the updated cache be stored
                // once.
                this.updatedPatterns[pattern.PatternCode] = pattern;
                return pattern;
            }

            //Else pattern was not in our cache - so we create a new one and put it in our new cache.
            pattern = ValuationPatternManager.Manager.CreateValuationPattern(patternCode, description);
            logger.Debug(string.Format("Creating Valuation matrix: {0} with Description: {1}", pattern.PatternCode, pattern.Description));
            // Add never meets a duplicate code here, because getValuationPattern has already
            // returned any pattern held in newPatterns.
            newPatterns.Add(patternCode, pattern);

            return pattern;
        }

        private IValuationPattern getValuationPattern(string patternCode)
        {
            // An empty code yields null; such rows are skipped.
            if (string.IsNullOrEmpty(patternCode))
            {
                logger.Debug("Valuation matrix is empty.");
                return null;
            }

            // The import's own caches are checked before the manager, so rows that refer to a
            // pattern created earlier in the same import get that same not-yet-saved object.
            if (this.newPatterns.ContainsKey(patternCode)) return this.newPatterns[patternCode];
            if (this.updatedPatterns.ContainsKey(patternCode)) return this.updatedPatterns[patternCode];

            //This is a bit slow but we don't have many patterns
            return ValuationPatternManager.Manager.GetValuationPattern(patternCode);
        }

        private IValuationPatternState getPatternState(IRow row, IDisposable persistenceManager)
        {
            //GEt the pattern
            var colPatternCode = row.Owner[DataContainer.PatternState.PatternCodeColumn.ColumnName];
            string patternCode = row[colPatternCode] as string;
            IValuationPattern pattern = getValuationPattern(patternCode);
            // A state row whose code is empty or matches no pattern yields null instead of a state
            // with no pattern.
            if (null == pattern)
            {
                logger.DebugFormat("getPatternState(): Pattern with pattern code \'{0}\' was not found.", patternCode);
                return null;
            }

            //Get SPI
            var colSPI = row.Owner[DataContainer.PatternState.SPIColumn.ColumnName];
            // The SPI cell is converted to int whatever its raw type. That score both selects the
            // pattern's state and forms the cache key.
            int condScore = DataConverter.ConvertData<object, int>(row[colSPI]);

            //Found pattern - try and find the pattern state using our cache key
            string patternStateKey = getStateKey(patternCode, condScore);


            // The pattern's indexer finds an existing state by score. Null means there is none, so
            // a new state is added to the pattern and cached as new.
            IValuationPatternState patternState = pattern[condScore];

            if (null != patternState)
            {
                //found in cache - update it if needed
                this.updatedPatternStates[patternStateKey] = patternState;
                return patternState;
            }

            patternState = pattern.AddState();
            this.newPatternStates.Add(patternStateKey, patternState);
            
            return patternState;
        }

        
        /// <summary>
        /// Joins the code and the score with an underscore: "P1" and 3 give "P1_3".
        /// </summary>
        private static string getStateKey(string patternCode, int condScore)
        {
            return patternCode + "_" + condScore;
        }
    }
}
