/*
 * Keeps the live column-level mapping between one source table and a different target table, and
 * checks whether its data can be moved. Map resolves column names, creating a missing target
 * column when the target allows it. It then records the pair in two indexes: by target column,
 * with one mapping each, and by source column, with any number of mappings. UnMap removes both
 * entries and drops a target column only if this object created it. Validate reports unmapped
 * required columns and source cells that fail conversion, and ColumnMapped and ColumnUnMapped fire
 * after each change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core.Util;
using DataConverter = Cysalix.DataExchange.Core.Util.DataConverter;

namespace Cysalix.DataExchange.Core
{
    public class TableMapping
    {
        private readonly ITable source;
        private readonly ITable target;

        /// <summary>
        /// Maps each source column to every mapping that reads it, since one source column may feed
        /// several targets. Lists are created lazily by getMappings, so a key can exist with an
        /// empty list.
        /// </summary>
        private readonly Dictionary<IColumn, List<ColumnMapping>> sourceMappings = new Dictionary<IColumn, List<ColumnMapping>>();
        /// <summary>
        /// Maps each target column to its single mapping. Mappings, HasMappings, GetMapping and
        /// IsTargetMapped all read this index.
        /// </summary>
        private readonly Dictionary<IColumn, ColumnMapping> targetMappings = new Dictionary<IColumn, ColumnMapping>();
        /// <summary>
        /// Target columns that getTargetColumn added to the target table. UnMap removes such a
        /// column from the table when its mapping is removed.
        /// </summary>
        private readonly List<IColumn> createdTargetColumns = new List<IColumn>();

        internal TableMapping(ITable source, ITable target)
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
                string msg = string.Format("Can not map '{0}' to itself.", source.TableName);
                throw new ArgumentException(msg, "target");
            }

            this.source = source;
            this.target = target;
        }

        public ITable Source
        {
            get { return source; }
        }

        public ITable Target
        {
            get { return target; }
        }

        /// <summary>
        /// Runs the full Validate on every read, which converts each mapped cell of every source
        /// row.
        /// </summary>
        public bool IsValid
        {
            get { return !Validate().Any(); }
        }

        /// <summary>
        /// Returns the dictionary's live value collection, so it reflects later Map and UnMap
        /// calls. Changing the mappings while enumerating it makes the enumerator throw.
        /// </summary>
        public IEnumerable<ColumnMapping> Mappings
        {
            get { return targetMappings.Values; }
        }

        internal bool HasMappings
        {
            get { return !(targetMappings.Count == 0); }
        }

        public event EventHandler<EventArgs<ColumnMapping>> ColumnMapped;
        public event EventHandler<EventArgs<ColumnMapping>> ColumnUnMapped;

        /// <summary>
        /// Throws ArgumentException when the column does not belong to the source table, as judged
        /// by ContainsColumn.
        /// </summary>
        private void guardSourceColumn(IColumn sourceColumn)
        {
            if (existInSource(sourceColumn)) return;

            string ex = string.Format("Column must belong to the source table '{0}'.", Source.TableName);
            throw new ArgumentException(ex, "sourceColumn");
        }

        private void guardTargetColumn(IColumn targetColumn)
        {
            if (existInTarget(targetColumn)) return;

            string msg = string.Format("Column must belong to the target table '{0}'.", Target.TableName);
            throw new ArgumentException(msg, "targetColumn");
        }

        private bool existInSource(IColumn column)
        {
            return Source.ContainsColumn(column);
        }

        private bool existInTarget(IColumn column)
        {
            return Target.ContainsColumn(column);
        }

        /// <summary>
        /// Looks the name up in the target. If it is absent and the target allows it, a column is
        /// added with the source column's display name and data type and is remembered as created;
        /// otherwise ArgumentException is thrown.
        /// </summary>
        private IColumn getTargetColumn(string targetColumnName, IColumn sourceColumn)
        {
            IColumn targetColumn = Target[targetColumnName];
            if (targetColumn == null)
            {
                if (Target.AllowCreateColumn)
                {
                    targetColumn = Target.AddNewColumn(targetColumnName, sourceColumn.DisplayName, sourceColumn.DataType);
                    createdTargetColumns.Add(targetColumn);
                }
                else
                {
                    string msg = string.Format("'{0}' does not exist in '{1}' table.", targetColumnName, Target.TableName);
                    throw new ArgumentException(msg, "targetColumnName");
                }
            }

            return targetColumn;
        }

        private IColumn getSourceColumn(string sourceColumnName)
        {
            IColumn sourceColumn = Source[sourceColumnName];
            if (sourceColumn == null)
            {
                string msg = string.Format("'{0}' does not exist in '{1}' table.", sourceColumnName, Source.TableName);
                throw new ArgumentException(msg, "sourceColumnName");
            }

            return sourceColumn;
        }

        /// <summary>
        /// Both names must be non-empty. A missing source column always throws, while a missing
        /// target column is created when the target allows it.
        /// </summary>
        public ColumnMapping Map(string sourceColumnName, string targetColumnName)
        {
            if (string.IsNullOrEmpty(sourceColumnName))
            {
                throw new ArgumentException("Source column name can not be empty.", "sourceColumnName");
            }

            if (string.IsNullOrEmpty(targetColumnName))
            {
                throw new ArgumentException("Target column name can not be empty.", "targetColumnName");
            }

            IColumn sourceColumn = getSourceColumn(sourceColumnName);
            IColumn targetColumn = getTargetColumn(targetColumnName, sourceColumn);

            return map(sourceColumn, targetColumn);
        }

        /// <summary>
        /// Resolves both names through the same helpers as Map, so the same exceptions apply. An
        /// unknown target name on a target that allows new columns adds that column here.
        /// </summary>
        public bool IsTargetReadOnly(string sourceColumnName, string targetColumnName)
        {
            IColumn sourceColumn = getSourceColumn(sourceColumnName);
            IColumn targetColumn = getTargetColumn(targetColumnName, sourceColumn);
            if (targetColumn.IsReadOnly)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Checks run in a fixed order: nulls, a column mapped to itself, membership of each table,
        /// a read-only target, then an existing mapping on the target. Both indexes are updated and
        /// ColumnMapped is raised only after every check passes.
        /// </summary>
        private ColumnMapping map(IColumn sourceColumn, IColumn targetColumn)
        {
            if (sourceColumn == null)
            {
                throw new ArgumentNullException("sourceColumn");
            }

            if (targetColumn == null)
            {
                throw new ArgumentNullException("targetColumn");
            }

            if (sourceColumn.Equals(targetColumn))
            {
                string ex = "Can not map to self.";
                throw new ArgumentException(ex, "targetColumn");
            }

            guardSourceColumn(sourceColumn);
            guardTargetColumn(targetColumn);

            if (targetColumn.IsReadOnly)
            {
                string msg = string.Format("Column '{0}' is read only, therefore can not be marked as target column",
                    targetColumn.DisplayName);
                throw new ArgumentException(msg, "targetColumn");
            }

            // A target that is already taken gives two messages: the same source means a duplicate
            // request, and a different source means the target already belongs to another column.
            if (IsTargetMapped(targetColumn))
            {
                ColumnMapping existingMapping = targetMappings[targetColumn];
                if (existingMapping.SourceColumn.Equals(sourceColumn))
                {
                    string msg = string.Format("Mapping from '{0}' to '{1}' already exists", sourceColumn.DisplayName,
                        targetColumn.DisplayName);
                    throw new ArgumentException(msg, "targetColumn");
                }

                string error = string.Format("The target column '{0}' is already mapped to '{1}'.",
                    targetColumn.DisplayName, existingMapping.SourceColumn.DisplayName);
                throw new ArgumentException(error, "targetColumn");
            }

            var mapping = new ColumnMapping(sourceColumn, targetColumn);

            targetMappings.Add(targetColumn, mapping);
            getMappings(sourceColumn).Add(mapping);

            OnColumnMapped(mapping);

            return mapping;
        }

        protected void OnColumnMapped(ColumnMapping mapping)
        {
            if (ColumnMapped == null)
            {
                return;
            }

            ColumnMapped(this, new EventArgs<ColumnMapping>(mapping));
        }

        /// <summary>
        /// Does nothing for an unmapped target column, but a column outside the target table still
        /// throws through IsTargetMapped. Both indexes are cleared, and a created column is removed
        /// from the table, before handlers are notified.
        /// </summary>
        public void UnMap(IColumn targetColumn)
        {
            if(targetColumn  == null)
            {
                throw new ArgumentNullException("targetColumn");
            }
            if (!IsTargetMapped(targetColumn))
            {
                return;
            }

            var mapping = targetMappings[targetColumn];
            getMappings(mapping.SourceColumn).Remove(mapping);
            targetMappings.Remove(mapping.TargetColumn);
            
            if(createdTargetColumns.Contains(mapping.TargetColumn))
            {
                createdTargetColumns.Remove(mapping.TargetColumn);
                Target.RemoveColumn(mapping.TargetColumn);
            }

            OnColumnUnMapped(mapping);
        }

        protected void OnColumnUnMapped(ColumnMapping mapping)
        {
            if (ColumnUnMapped == null)
            {
                return;
            }

            ColumnUnMapped(this, new EventArgs<ColumnMapping>(mapping));
        }

        public IEnumerable<ColumnMapping> GetMappings(IColumn sourceColumn)
        {
            return getMappings(sourceColumn);
        }

        /// <summary>
        /// Creates an empty list on first use for any source column, so read-only queries such as
        /// IsSourceMapped also add keys. A column outside the source table throws.
        /// </summary>
        private List<ColumnMapping> getMappings(IColumn sourceColumn)
        {
            if (sourceColumn == null)
            {
                throw new ArgumentNullException("sourceColumn");
            }

            guardSourceColumn(sourceColumn);

            if (!sourceMappings.ContainsKey(sourceColumn))
            {
                sourceMappings.Add(sourceColumn, new List<ColumnMapping>());
            }

            return sourceMappings[sourceColumn];
        }

        /// <summary>
        /// Returns null rather than throwing when the target column has no mapping.
        /// </summary>
        public ColumnMapping GetMapping(IColumn targetColumn)
        {
            if (targetColumn == null)
            {
                throw new ArgumentNullException("targetColumn");
            }

            if (!IsTargetMapped(targetColumn))
            {
                return null;
            }

            return targetMappings[targetColumn];
        }

        /// <summary>
        /// A null column counts as unmapped, while a column from another table throws instead of
        /// returning false.
        /// </summary>
        public bool IsSourceMapped(IColumn sourceColumn)
        {
            if (sourceColumn == null) return false;
            guardSourceColumn(sourceColumn);
            return GetMappings(sourceColumn).Any();
        }

        public bool IsTargetMapped(IColumn targetColumn)
        {
            if (targetColumn == null) return false;
            guardTargetColumn(targetColumn);
            return targetMappings.ContainsKey(targetColumn);
        }

        /// <summary>
        /// Read-only target columns are left out because map refuses them as targets.
        /// </summary>
        public IEnumerable<IColumn> GetUnmappedTargetColumns()
        {
            var unmappedColumns = new List<IColumn>();
            foreach (IColumn column in Target.Columns)
            {
                if (column.IsReadOnly)
                {
                    continue;
                }

                if (!IsTargetMapped(column))
                {
                    unmappedColumns.Add(column);
                }
            }

            return unmappedColumns;
        }

        public IEnumerable<IColumn> GetUnmappedSourceColumns()
        {
            var unmappedColumns = new List<IColumn>();
            foreach (IColumn column in Source.Columns)
            {
                if (!IsSourceMapped(column))
                {
                    unmappedColumns.Add(column);
                }
            }

            return unmappedColumns;
        }

        /// <summary>
        /// Errors for unmapped required columns are listed before conversion errors.
        /// </summary>
        public IEnumerable<TransformationError> Validate()
        {
            var errors = new List<TransformationError>();

            addUnMappedRequiredColumnErrors(errors);
            addCellConversionErrors(errors);

            return errors;
        }

        private void addUnMappedRequiredColumnErrors(ICollection<TransformationError> errors)
        {
            // These errors carry no row, since they concern a whole column rather than one cell.
            foreach (IColumn column in Target.RequiredColumns)
            {
                if (!IsTargetMapped(column))
                {
                    errors.Add(new TransformationError(column, null, getUnmappedColumnErrorMsg(column)));
                }
            }

            // A required source column must feed at least one target column.
            foreach (IColumn column in Source.RequiredColumns)
            {
                if (!IsSourceMapped(column))
                {
                    errors.Add(new TransformationError(column, null, getUnmappedColumnErrorMsg(column)));
                }
            }
        }

        private static string getUnmappedColumnErrorMsg(IColumn column)
        {
            string msg = string.Format("Field '{0}'", column.DisplayName);
            if (column.IsRequired)
                msg += " must be mapped.";
            else
                msg += " has not been mapped.";
            return msg;
        }

        /// <summary>
        /// Tries every mapping against every source row, so 3 mappings and 100 rows make 300
        /// conversions. Any exception becomes one error naming the raw value and the target type's
        /// short name, such as "Can not convert 'abc' to type 'Int32'".
        /// </summary>
        private void addCellConversionErrors(ICollection<TransformationError> errors)
        {
            foreach (ColumnMapping mapping in targetMappings.Values)
            {
                foreach (IRow dataRow in Source.Rows)
                {
                    try
                    {
                        object data = DataConverter.ConvertData(mapping, dataRow[mapping.SourceColumn]);
                        // A null result is an error only when the target rejects empty values and
                        // its default value is empty too; otherwise the transform would fill the
                        // cell with that default.
                        if (data == null && (!mapping.TargetColumn.AllowEmpty && mapping.TargetColumn.IsEmpty(mapping.TargetColumn.DefaultValue)))
                        {
                            string errorMessage = "Empty value is not acceptable.";
                            errors.Add(new TransformationError(mapping.SourceColumn, dataRow, errorMessage));
                        }
                    }
                    catch (Exception)
                    {
                        string errorMessage = string.Format("Can not convert '{0}' to type '{1}'", dataRow[mapping.SourceColumn],
                            mapping.TargetColumn.DataType.Name);
                        errors.Add(new TransformationError(mapping.SourceColumn, dataRow, errorMessage));
                    }
                }
            }
        }
    }
}
