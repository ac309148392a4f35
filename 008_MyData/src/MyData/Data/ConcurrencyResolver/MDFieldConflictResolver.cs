/*
 * Narrows the conflict check of FieldConflictResolver by removing the _Timestamp column, and every
 * column DataMetadata does not report as persistent, from the diffs. Those columns then neither
 * force a user prompt nor get written back during an automatic merge.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using MyData.Components.Services;
using MyData.Metadata;

namespace MyData.Data.ConcurrencyResolver
{
    public class MDFieldConflictResolver : FieldConflictResolver
    {
        public MDFieldConflictResolver(IMessageService messageService, DataRow rowInConflict, DataRow databaseRow)
            : base(messageService, rowInConflict, databaseRow)
        {}

        protected override Dictionary<DataColumn, DataSetHelper.Diff> GetDiffs(DataRow row)
        {
            var diffs = base.GetDiffs(row);
            removeUnwantedDiffs(diffs);
            return diffs;
        }

        private void removeUnwantedDiffs(Dictionary<DataColumn, DataSetHelper.Diff> diffs)
        {
            // Keys are gathered into an array first because removing entries while enumerating the
            // dictionary would throw.
            DataColumn[] unwantedColumns = diffs.Where(diff => shouldRemove(diff.Key)).Select(diff => diff.Key).ToArray();

            foreach (var unwantedColumn in unwantedColumns)
            {
                diffs.Remove(unwantedColumn);
            }
        }

        private bool shouldRemove(DataColumn diffColumn)
        {
            if (diffColumn.ColumnName.Equals("_Timestamp"))
            {
                return true;
            }

            if (!DataMetadata.IsPersistantColumn(diffColumn))
            {
                return true;
            }

            return false;
        }
    }
}
