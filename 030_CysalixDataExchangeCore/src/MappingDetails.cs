/*
 * Keeps the table mappings between one source and one target data container and raises events as
 * they change. Each mapping is indexed twice: by target table, where a target holds at most one
 * mapping, and by source table, where one source may feed several targets. Map by name resolves
 * both tables first, creating the target table when the container allows it. UnMap and
 * ClearMappings undo mappings. LoadFromProfile clears everything, then replays a saved profile in
 * either direction, using LoadResults to skip entries whose tables or columns are missing and to
 * record which names were missing.
 */
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core.Util;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cysalix.DataExchange.Core
{
    public class MappingDetails
    {
        #region Fields & Properties

        private readonly IDataContainer source;
        private readonly IDataContainer target;
        /// <summary>
        /// Target tables added by getTargetTable because they did not exist yet; UnMap removes such
        /// a table from the target container when its mapping goes away.
        /// </summary>
        private readonly List<ITable> createdTargetTables = new List<ITable>();

        /// <summary>
        /// Lists are created on demand by getMappings, so a source table can have a key here with
        /// an empty list, either after only a query or after its last mapping was removed.
        /// </summary>
        private readonly Dictionary<ITable, List<TableMapping>> sourceMappings =
            new Dictionary<ITable, List<TableMapping>>();

        /// <summary>
        /// Most of the class reads this index: Mappings, HasMappings, Validate, GetMapping and
        /// IsTargetMapped all use it.
        /// </summary>
        private readonly Dictionary<ITable , TableMapping> targetMappings = new Dictionary<ITable , TableMapping>();

        /// <summary>Gets the source data container.</summary>
        /// <value>The source.</value>
        public IDataContainer Source
        {
            get { return source; }
        }

        /// <summary>Gets the target data container.</summary>
        /// <value>The target.</value>
        public IDataContainer Target
        {
            get { return target; }
        }

        /// <summary>Gets a value indicating whether this instance is valid.</summary>
        /// <value> <see langword="true" /> if this instance is valid; otherwise, <see langword="false" /> . </value>
        public bool IsValid
        {
            // Runs the full Validate on every read, including the target's metadata validation, so
            // it is not a cheap property.
            get { return !Validate().Any(); }
        }

        public IEnumerable<TableMapping> Mappings
        {
            get { return targetMappings.Values; }
        }

        internal bool HasMappings
        {
            get { return targetMappings.Count != 0; }
        }

        internal IEnumerable<ITable> CreatedTargetTables
        {
            get { return createdTargetTables; }
        }

        #endregion Fields & Properties

        #region Constructors

        /// <summary>
        /// Both containers are required and must not be equal, which rules out mapping a container
        /// onto itself.
        /// </summary>
        internal MappingDetails(IDataContainer source , IDataContainer target)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            if (source.Equals(target))
            {
                const string msg = "Can not map to self.";
                throw new ArgumentException(msg , "target");
            }

            this.source = source;
            this.target = target;
            IsFromProfile = false;
        }

        #endregion Constructors

        #region Events

        public event EventHandler <EventArgs <TableMapping>> TableMapped;
        public event EventHandler <EventArgs <TableMapping>> TableUnMapped;
        public event EventHandler MappingsCleared;

        #endregion Events

        #region Methods

        /// <summary>Maps the specified source table name to the specified target table.</summary>
        /// <param name="sourceTableName">Name of the source table.</param>
        /// <param name="targetTableName">Name of the target table.</param>
        /// <returns>The table mapping of the specified source table to the target table.</returns>
        public TableMapping Map(string sourceTableName , string targetTableName)
        {
            // Only null or empty names are rejected here; a name that matches no table fails later
            // in getSourceTable or getTargetTable.
            if (string.IsNullOrEmpty(sourceTableName))
            {
                throw new ArgumentException("Source table name can not be empty." , "sourceTableName");
            }

            if (string.IsNullOrEmpty(targetTableName))
            {
                throw new ArgumentException("Target table name can not be empty." , "targetTableName");
            }

            // The source is resolved first, so an unknown source name throws before getTargetTable
            // can create a new target table as a side effect.
            ITable sourceTable = getSourceTable(sourceTableName);
            ITable targetTable = getTargetTable(targetTableName);
            return map(sourceTable , targetTable);
        }

        /// <summary>Maps the specified source to the specified target.</summary>
        /// <param name="sourceTable">The source table.</param>
        /// <param name="targetTable">The target table.</param>
        /// <returns>The table mapping of the specified source to the target.</returns>
        private TableMapping map(ITable sourceTable , ITable targetTable)
        {
            if (sourceTable == null)
            {
                throw new ArgumentNullException("sourceTable");
            }

            if (targetTable == null)
            {
                throw new ArgumentNullException("targetTable");
            }

            if (sourceTable.Equals(targetTable))
            {
                string msg = "Can not map to self.";
                throw new ArgumentException(msg , "targetTable");
            }

            // Each table must belong to its own side; a table from the wrong container throws
            // ArgumentException.
            guardSourceTable(sourceTable);
            guardTargetTable(targetTable);

            // Mapping the same pair twice is idempotent and returns the existing mapping without
            // raising TableMapped, but pointing an already mapped target at a different source
            // throws.
            if (IsTargetMapped(targetTable))
            {
                TableMapping existingMapping = targetMappings[targetTable];
                if (!existingMapping.Source.Equals(sourceTable))
                {
                    string msg = string.Format("The target table '{0}' is already mapped to '{1}'." ,
                                               targetTable.TableName ,
                                               existingMapping.Source.TableName);
                    throw new ArgumentException(msg , "targetTable");
                }
                return existingMapping;
            }

            // Both indexes are updated before the event fires, so TableMapped handlers see the new
            // mapping through GetMapping and GetMappings.
            var mapping = new TableMapping(sourceTable , targetTable);
            targetMappings.Add(targetTable , mapping);
            getMappings(sourceTable).Add(mapping);
            OnTableMapped(mapping);
            return mapping;
        }

        protected void OnTableMapped(TableMapping mapping)
        {
            if (TableMapped != null)
            {
                TableMapped(this , new EventArgs <TableMapping>(mapping));
            }
        }

        public void UnMap(ITable targetTable)
        {
            if (targetTable == null)
            {
                throw new ArgumentNullException("targetTable");
            }

            // A table that is not in the target container throws even though it could never be
            // mapped.
            guardTargetTable(targetTable);

            // Unmapping a table that has no mapping is a silent no-op and raises no event.
            if (!IsTargetMapped(targetTable))
            {
                return;
            }

            TableMapping mapping = targetMappings[targetTable];
            // The source table keeps its key in sourceMappings, possibly with an empty list, so
            // IsSourceMapped then returns false.
            getMappings(mapping.Source).Remove(mapping);
            targetMappings.Remove(mapping.Target);

            // Only tables this instance created are removed from the target container; existing
            // target tables stay in place.
            if (createdTargetTables.Contains(mapping.Target))
            {
                createdTargetTables.Remove(mapping.Target);
                Target.RemoveTable(mapping.Target);
            }

            OnTableUnMapped(mapping);
        }

        protected void OnTableUnMapped(TableMapping mapping)
        {
            if (TableUnMapped != null)
            {
                TableUnMapped(this , new EventArgs <TableMapping>(mapping));
            }
        }

        /// <summary>
        /// Returns the live internal list typed as IEnumerable, so it reflects later Map and UnMap
        /// calls. A source table with no mappings yields an empty sequence rather than null.
        /// </summary>
        public IEnumerable<TableMapping> GetMappings(ITable sourceTable)
        {
            return getMappings(sourceTable);
        }

        /// <summary>
        /// Throws for a null table or for one outside the source container. Otherwise it adds an
        /// empty list the first time a table is asked for, so the result is never null.
        /// </summary>
        private List<TableMapping> getMappings(ITable sourceTable)
        {
            if (sourceTable == null)
            {
                throw new ArgumentNullException("sourceTable");
            }

            guardSourceTable(sourceTable);

            if (!sourceMappings.ContainsKey(sourceTable))
            {
                sourceMappings.Add(sourceTable , new List<TableMapping>());
            }

            return sourceMappings[sourceTable];
        }

        /// <summary>
        /// Returns null when the table has no mapping, but a table outside the target container
        /// still throws from the guard inside IsTargetMapped.
        /// </summary>
        public TableMapping GetMapping(ITable targetTable)
        {
            if (targetTable == null)
            {
                throw new ArgumentNullException("targetTable");
            }

            if (!IsTargetMapped(targetTable))
            {
                return null;
            }
            return targetMappings[targetTable];
        }

        /// <summary>Determines whether [is source mapped] [the specified source entity].</summary>
        /// <param name="sourceTable">The source table.</param>
        /// <returns> <see langword="true" /> if [is source mapped] [the specified source entity]; otherwise, <see langword="false" />. </returns>
        public bool IsSourceMapped(ITable sourceTable)
        {
            // Unlike GetMappings, a null table gives false instead of throwing.
            if (sourceTable == null)
            {
                return false;
            }

            guardSourceTable(sourceTable);
            return GetMappings(sourceTable).Any();
        }

        /// <summary>Determines whether [is target mapped] [the specified target entity].</summary>
        /// <param name="targetTable">The target table.</param>
        /// <returns> <see langword="true" /> if [is target mapped] [the specified target entity]; otherwise, <see langword="false" />. </returns>
        public bool IsTargetMapped(ITable targetTable)
        {
            // Null gives false, while a non-null table from another container throws
            // ArgumentException.
            if (targetTable == null)
            {
                return false;
            }

            guardTargetTable(targetTable);
            return targetMappings.ContainsKey(targetTable);
        }

        /// <summary>
        /// Errors come from two places: each table mapping's own Validate, then the target
        /// container's metadata validation. Both are returned together in one list.
        /// </summary>
        public IEnumerable<TransformationError> Validate()
        {
            var errors = new List<TransformationError>();
            foreach (TableMapping mapping in targetMappings.Values)
            {
                errors.AddRange(mapping.Validate());
            }

            ValidationResults metadataResults = target.MetadataValidation();
            // Each metadata result is treated as having an ITable as its Target and a column name
            // as its Key. The error is attached to that column, with null as the second argument.
            errors.AddRange(from validationResult in metadataResults
                            let table = (ITable) validationResult.Target
                            let columnName = validationResult.Key
                            let errorMsg = validationResult.Message
                            select new TransformationError(table[columnName] , null , errorMsg));
            return errors;
        }

        /// <summary>
        /// Resets IsFromProfile and both indexes. Unlike UnMap, it only empties the list of created
        /// tables and does not call Target.RemoveTable on them.
        /// </summary>
        public void ClearMappings()
        {
            IsFromProfile = false;
            sourceMappings.Clear();
            targetMappings.Clear();
            createdTargetTables.Clear();
            fireMappingsCleared();
        }

        private void fireMappingsCleared()
        {
            if (MappingsCleared != null)
            {
                MappingsCleared(this , new EventArgs());
            }
        }

        #endregion Methods

        #region Profile

        public Profile SaveToProfile()
        {
            return new Profile(this);
        }

        public LoadResults LoadFromProfile(Profile profile)
        {
            if (profile == null)
            {
                throw new ArgumentNullException("profile");
            }

            // Compatibility is checked from the runtime type names of the two containers; a
            // profile saved in either direction between them can be accepted.
            if (!ProfileHelper.CanLoadProfile(profile , Source.GetType().ToString() , Target.GetType().ToString()))
            {
                throw new ArgumentException("Can not load the profile for the given MappingDetails." , "profile");
            }

            // Clearing raises MappingsCleared and sets IsFromProfile to false, which is why the
            // flag is set back to true only after the clear.
            ClearMappings();

            // The constructor fixes the load direction and seeds the missing-name lists from the
            // tables the containers hold at this point.
            var results = new LoadResults(this , profile);
            IsFromProfile = true;

            string toAddTableSource , toAddTableTarget;
            TableMapping tableMapping;
            string toAddColumnSource , toAddColumnTarget;

            foreach (var toAddtableMapping in profile.TableMappings)
            {
                // A table entry that fails validation is skipped together with all its column
                // entries; valid ones go through Map, which may create the target table.
                if (results.ValidateMapping(toAddtableMapping , out toAddTableSource , out toAddTableTarget))
                {
                    tableMapping = Map(toAddTableSource , toAddTableTarget);
                    foreach (var toAddColumnMapping in toAddtableMapping.ColumnMappings)
                    {
                        // A column entry is skipped when a column is missing or when the table
                        // mapping reports the target as read-only for that pair.
                        if (results.ValidateMapping(toAddColumnMapping , out toAddColumnSource , out toAddColumnTarget)
                            && !tableMapping.IsTargetReadOnly(toAddColumnSource , toAddColumnTarget))
                        {
                            tableMapping.Map(toAddColumnSource , toAddColumnTarget);
                        }
                    }
                }
            }

            return results;
        }

        public bool IsFromProfile { get; private set; }

        #region Results

        /// <summary>
        /// Tracks a single profile load. It works out whether the profile's names must be swapped
        /// and collects the table and column names that could not be found, grouped by container
        /// and by table.
        /// </summary>
        public class LoadResults
        {
            #region fields

            /// <summary>
            /// Keyed by the two containers of the MappingDetails only; seeded by initDictionaries.
            /// </summary>
            private readonly Dictionary<IDataContainer , List<string>> missingTables =
                new Dictionary<IDataContainer , List<string>>();

            /// <summary>
            /// Seeded with every table that existed at construction; tables created later get an
            /// entry lazily in addMissingColumn.
            /// </summary>
            private readonly Dictionary<ITable , List<string>> missingColumns = new Dictionary<ITable , List<string>>();
            private readonly ProfileDirection direction;
            private readonly MappingDetails mappingDetails;
            private readonly Profile profile;

            #endregion fields

            internal LoadResults(MappingDetails mappingDetails , Profile profile)
            {
                this.mappingDetails = mappingDetails;
                this.profile = profile;
                direction = getDirection();
                HasMissingTables = false;
                HasMissingColumns = false;
                initDictionaries();
            }

            public MappingDetails MappingDetails
            {
                get { return mappingDetails; }
            }

            public Profile Profile
            {
                get { return profile; }
            }

            public bool HasMissingTables { get; private set; }

            public bool HasMissingColumns { get; private set; }


            #region ctor

            private void initDictionaries()
            {
                initDictionaries(mappingDetails.Source);
                initDictionaries(mappingDetails.Target);
            }

            /// <summary>
            /// Gives every container and each of its existing tables an empty list, so the lookups
            /// in addMissingTable and GetMissingTables(IDataContainer) find a key.
            /// </summary>
            private void initDictionaries(IDataContainer dataContainer)
            {
                missingTables.Add(dataContainer , new List<string>());
                foreach (ITable table in dataContainer.Tables)
                {
                    missingColumns.Add(table , new List<string>());
                }
            }

            #endregion ctor

            #region validation
            // this is for the error tracking lists
            internal bool ValidateMapping(Profile.TableMapping tableMapping , out string source , out string target)
            {
                // Swaps the profile's source and target names when the profile was saved in the
                // opposite direction.
                getValues(tableMapping , direction , out source , out target);
                ITable sourceTable = mappingDetails.Source[source];
                ITable targetTable = mappingDetails.Target[target];

                bool valid = true;
                if (sourceTable == null)
                {
                    addMissingTable(mappingDetails.Source , source);
                    valid = false;
                }

                // A missing target table is acceptable when the container can create it, because
                // Map will add it.
                if (targetTable == null && !mappingDetails.Target.AllowCreateTable)
                {
                    addMissingTable(mappingDetails.Target , target);
                    valid = false;
                }

                return valid;
            }

            internal bool ValidateMapping(Profile.ColumnMapping columnMapping , out string source , out string target)
            {
                getValues(columnMapping , direction , out source , out target);
                string sourceTable;
                string targetTable;
                // The parent table names go through the same direction swap as the column names,
                // so both lookups use the current containers' sides.
                getValues(columnMapping.Parent , direction , out sourceTable , out targetTable);
                ITable sourceTab = mappingDetails.Source[sourceTable];
                ITable targetTab = mappingDetails.Target[targetTable];
                // LoadFromProfile calls this only after the parent table entry validated and Map
                // ran, so both tables exist by then, including a newly created target table.
                IColumn sourceCol = sourceTab[source];
                IColumn targetCol = targetTab[target];


                bool valid = true;
                if (sourceCol == null)
                {
                    addMissingColumn(sourceTab , source);
                    valid = false;
                }
                // A missing target column is acceptable when its table allows creating columns.
                if (targetCol == null && !targetTab.AllowCreateColumn)
                {
                    addMissingColumn(targetTab , target);
                    valid = false;
                }

                return valid;
            }

            /// <summary>
            /// Repeated names are recorded once; HasMissingTables becomes true on the first
            /// recorded name and never goes back to false.
            /// </summary>
            private void addMissingTable(IDataContainer dataContainer , string tableName)
            {
                if (missingTables[dataContainer].Contains(tableName))
                {
                    return;
                }

                missingTables[dataContainer].Add(tableName);
                HasMissingTables = true;
            }

            private void addMissingColumn(ITable table , string columnName)
            {
                // Target tables created during the load were not present in initDictionaries, so
                // their list is added here.
                if (!missingColumns.ContainsKey(table))
                {
                    missingColumns.Add(table , new List<string>());
                }

                if (missingColumns[table].Contains(columnName))
                {
                    return;
                }

                missingColumns[table].Add(columnName);
                HasMissingColumns = true;
            }


            /// <summary>
            /// Flattens the names from both containers into one list, so a source name and a target
            /// name that are equal both appear.
            /// </summary>
            public IEnumerable<string> GetMissingTables()
            {
                var mt = new List<string>();
                foreach (var tableNameList in missingTables)
                {
                    mt.AddRange(tableNameList.Value);
                }
                return mt;
            }

            /// <summary>
            /// Throws KeyNotFoundException for any container other than this load's source or
            /// target.
            /// </summary>
            public IEnumerable<string> GetMissingTables(IDataContainer dataContainer)
            {
                return missingTables[dataContainer];
            }

            public IEnumerable<string> GetMissingColumns()
            {
                var mc = new List<string>();
                foreach (var columnList in missingColumns)
                {
                    mc.AddRange(columnList.Value);
                }
                return mc;
            }

            /// <summary>
            /// Returns null, not an empty sequence, for a table that has no entry.
            /// </summary>
            public IEnumerable<string> GetMissingColumns(ITable table)
            {
                return missingColumns.ContainsKey(table) ? missingColumns[table] : null;
            }

            #endregion validation

            #region helper

            private ProfileDirection getDirection()
            {
                string sourceType = mappingDetails.Source.GetType().ToString();
                // Example: a profile saved with source type A and target type B, loaded into
                // details whose source is B, gives TargetToSource, and every name pair is then
                // swapped. Any source type that does not match the profile's SourceType is treated
                // as reversed.
                return sourceType == profile.SourceType ? ProfileDirection.SourceToTarget : ProfileDirection.TargetToSource;
            }

            /// <summary>
            /// Assigns the source and target names from a mapping, according to the direction
            /// </summary>
            private static void getValues(Profile.Mapping mapping , ProfileDirection direction , out string source , out string target)
            {
                if (direction == ProfileDirection.SourceToTarget)
                {
                    source = mapping.Source;
                    target = mapping.Target;
                }
                else
                {
                    source = mapping.Target;
                    target = mapping.Source;
                }
            }

            private enum ProfileDirection
            {
                SourceToTarget,
                TargetToSource
            }

            #endregion helper
        }

        #endregion Results

        #endregion Profile

        #region Guards

        /// <summary>
        /// Shared by map, UnMap, getMappings and the query methods, so every public entry point
        /// rejects tables from the wrong container with the same message.
        /// </summary>
        private void guardSourceTable(ITable sourceTable)
        {
            if (existInSource(sourceTable))
            {
                return;
            }

            string msg = string.Format("Table '{0}' does not belong to the source data container." , sourceTable.TableName);
            throw new ArgumentException(msg , "sourceTable");
        }

        private void guardTargetTable(ITable targetTable)
        {
            if (existInTarget(targetTable))
            {
                return;
            }

            string msg = string.Format("Table '{0}' does not belong to the target data container." , targetTable.TableName);
            throw new ArgumentException(msg , "targetTable");
        }

        #endregion Guards
        #region Helpers

        private bool existInSource(ITable table)
        {
            return Source.ContainsTable(table);
        }

        private bool existInTarget(ITable table)
        {
            return Target.ContainsTable(table);
        }

        /// <summary>
        /// Looks the name up in the target container. If it is absent, the table is created and
        /// recorded in createdTargetTables when the container allows creation; otherwise it throws.
        /// </summary>
        private ITable getTargetTable(string targetTableName)
        {
            ITable targetTable = Target[targetTableName];
            if (targetTable == null)
            {
                if (Target.AllowCreateTable)
                {
                    targetTable = Target.AddNewTable(targetTableName);
                    createdTargetTables.Add(targetTable);
                }
                else
                {
                    string msg = string.Format("'{0}' does not exist in the target." , targetTableName);
                    throw new ArgumentException(msg , "targetTableName");
                }
            }
            return targetTable;
        }

        /// <summary>
        /// The source side never creates tables; an unknown name always throws ArgumentException.
        /// </summary>
        private ITable getSourceTable(string sourceTableName)
        {
            ITable sourceTable = Source[sourceTableName];
            if (sourceTable == null)
            {
                string msg = string.Format("'{0}' does not exist in the source." , sourceTableName);
                throw new ArgumentException(msg , "sourceTableName");
            }
            return sourceTable;
        }
        #endregion Helpers
    }
}
