/*
 * Pairs columns between a table mapping's source and target tables by name. Lookup first tries an
 * exact FieldName match through ContainsColumn and the string indexer. Failing that, it falls back
 * to the first column whose DisplayName compares equal via StringHelper.IsEqual. MapSource() and
 * MapTarget() walk every column of their side and call the single-column overload, which records
 * pairs with TableMapping.Map. The two tables are read from the mapping once, in the constructor.
 */
using System;
using System.Linq;
using Cysalix.Common.Text;
using log4net;

namespace Cysalix.DataExchange.Core.Util
{
    public class AutoMapper : IAutoMapper
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(AutoMapper));

        private readonly TableMapping tableMapping;
        private readonly ITable source;
        private readonly ITable target;

        public AutoMapper(TableMapping tableMapping)
        {
            this.tableMapping = tableMapping;
            source = tableMapping.Source;
            target = tableMapping.Target;
        }

        public void MapSource(IColumn sourceColumn)
        {
            if (sourceColumn == null)
            {
                throw new ArgumentNullException("sourceColumn");
            }

            if (!source.ContainsColumn(sourceColumn))
            {
                throw new ArgumentException("Must be a column in the source table.", "sourceColumn");
            }

            // With no match, the field is still offered to Map under its own name on both sides.
            // Any exception there is only logged at debug level, so MapSource() carries on with
            // the next column.
            IColumn targetColumn = findMappingColumn(sourceColumn, target);
            if (targetColumn == null)
            {
                try
                {
                    tableMapping.Map(sourceColumn.FieldName, sourceColumn.FieldName);
                }
                catch (Exception ex)
                {
                    logger.Debug(string.Format("Failed to auto map column '{0}'", sourceColumn.FieldName), ex);
                }
            }
            else
            {
                // A matching target that is already mapped is skipped, so this path does not
                // replace an existing pair.
                if (tableMapping.IsTargetMapped(targetColumn))
                {
                    logger.Debug(
                        string.Format("Did not auto map column '{0}', because the matching target is already mapped to something else.",
                                      sourceColumn.FieldName));
                    return;
                }

                // Exceptions from Map in this branch are not caught and reach the caller.
                tableMapping.Map(sourceColumn.FieldName, targetColumn.FieldName);
            }
        }

        public void MapSource()
        {
            foreach (IColumn column in source.Columns)
            {
                MapSource(column);
            }
        }

        public void MapTarget(IColumn targetColumn)
        {
            if (targetColumn == null)
            {
                throw new ArgumentNullException("targetColumn");
            }

            if (!target.ContainsColumn(targetColumn))
            {
                throw new ArgumentException("Must be a column in the target table.", "targetColumn");
            }

            // Read-only and already mapped targets return quietly instead of throwing.
            if (targetColumn.IsReadOnly)
            {
                return;
            }
            
            if (tableMapping.IsTargetMapped(targetColumn))
            {
                return;
            }

            IColumn sourceColumn = findMappingColumn(targetColumn, source);
            if (sourceColumn != null)
            {
                tableMapping.Map(sourceColumn.FieldName, targetColumn.FieldName);
            }
        }

        public void MapTarget()
        {
            foreach (IColumn column in target.Columns)
            {
                MapTarget(column);
            }
        }

        /// <summary>
        /// Returns null with an error log when column already belongs to table, preventing
        /// self-mapping. Example: a source column with FieldName Qty and DisplayName Quantity finds
        /// target Qty if present, else a target displayed as Quantity.
        /// </summary>
        private static IColumn findMappingColumn(IColumn column, ITable table)
        {
            if (column.Owner == table)
            {
                logger.Error(string.Format("Auto mapping column '{0}' from table '{1}' to itself", column.FieldName, table.TableName));
                return null;
            }

            if (table.ContainsColumn(column.FieldName))
            {
                return table[column.FieldName];
            }

            return findByDisplayName(column.DisplayName, table);
        }

        /// <summary>
        /// The first match in Columns order wins when display names repeat; null is returned when
        /// none match.
        /// </summary>
        private static IColumn findByDisplayName(string displayName, ITable table)
        {
            foreach (IColumn column in table.Columns)
            {
                if (StringHelper.IsEqual(column.DisplayName, displayName))
                {
                    return column;
                }
            }

            return null;
        }
    }
}
