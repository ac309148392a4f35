/*
 * Copies one category's asset rows into a companion archive table, stamped with a time, and reads,
 * restores or deletes those copies. Writing takes three steps. First, an Archive overload reads
 * the assets once into a StateToArchive. Next, CreatePreview turns that state into archive rows.
 * Last, the preview's Commit writes them and either clears or refuses archives already at the same
 * timestamp. Every database call goes through withConnection, which either uses the caller's
 * connection, opening it if needed and never closing it, or opens and disposes its own. Large
 * categories go through BatchArchiveInfo, which runs a caller's strategy over fixed-size slices of
 * the sorted IDs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Archive.ArchiveStratergy;
using MyData.Components.AssetRegister.Archive.ArchiveStratergy.Interface;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Metadata;

namespace MyData.Components.AssetRegister.Archive
{
    /// <summary>
    /// Archives the assets of one category: a copy of each asset row, stamped in its _Timestamp
    /// column, goes into the category's archive table (its table name with "_archived"), keyed by
    /// uniqueID and timestamp. The archives are read back by asset, by timestamp or by period.
    /// </summary>
    public class ArchiveHelper : IArchiveHelper
    {
        /// <summary>
        /// This column exists only in archives; together with KeyColumn it forms the archive's
        /// primary key, so an asset has at most one archive per timestamp.
        /// </summary>
        public const string TimestampColumn = "_Timestamp";
        public const string KeyColumn = "uniqueID";

        /// <summary>
        /// Whether an archive row built at the timestamp is to be kept.
        /// </summary>
        public delegate bool AssetShouldArchiveDelegate(IAssetCategoryMetadata metadata, DataRow archiveRow, DateTime timestamp);

        public ArchiveHelper(IAssetCategoryMetadata metadata, IDatabaseService databaseService)
        {
            Metadata = metadata;
            DatabaseService = databaseService;
        }

        public IAssetCategoryMetadata Metadata { get; private set; }

        public IDatabaseService DatabaseService { get; set; }

        public event ArchiveRowCreatedHandler ArchiveRowCreated;

        public string ArchiveTableName
        {
            get { return Metadata.DataMetadata.TableName + "_archived"; }
        }

        /// <summary>
        /// The columns an archive holds: those the asset table keeps in the database, and the
        /// category's calculated fields (its totals), kept as they stood at the archive's time.
        /// </summary>
        public static bool archiveColumnChooser(DataColumn column)
        {
            // The metadata is looked up from the column's own table; for a table without metadata,
            // only persistent columns qualify.
            IDataMetadata metadata = DataMetadata.GetMetadata(column.Table);
            return DataMetadata.IsPersistantColumn(column) || (metadata != null && metadata.GetCalculation(column.ColumnName) != null);
        }

        public DataTable CreateArchiveTable()
        {
            DataTable table = Metadata.DataMetadata.ToDataTable();
            table.TableName = ArchiveTableName;
            // The column is added only when the category's schema lacks it, since adding a second
            // column of the same name would throw.
            if (!table.Columns.Contains(TimestampColumn))
            {
                table.Columns.Add(TimestampColumn, typeof(DateTime));
            }
            // Needs the schema to have a uniqueID column. The composite key lets rows be matched,
            // or clash, on the asset and timestamp pair.
            table.PrimaryKey = new[] { table.Columns[KeyColumn], table.Columns[TimestampColumn] };
            return table;
        }

        public bool HasArchives(int recordId)
        {
            // Loads every archive of the record and reports whether there is at least one.
            return GetTimestamps(recordId).Any();
        }

        public IEnumerable<DateTime> GetTimestamps(int recordId)
        {
            // Loads the record's full archive rows only to pull out their timestamps, oldest
            // first.
            return GetArchives(recordId).Rows.Cast<DataRow>()
                .Select(row => (DateTime)row[TimestampColumn]).OrderBy(timestamp => timestamp).ToList();
        }

        public DataTable GetArchives(DateTime startDate, DateTime endDate, DbConnection dbConnection = null)
        {
            // Both bounds are inclusive. The dates go in as parameters; only the fixed column name
            // is formatted into the text.
            return getArchive(new WherePackage(string.Format("[{0}] >= @startDate AND [{0}] <= @endDate", TimestampColumn),
                new Dictionary<string, object> { { "@startDate", startDate }, { "@endDate", endDate } }), dbConnection);
        }

        public DataTable GetArchives(DateTime timeStamp, DbConnection dbConnection = null)
        {
            return getArchive(new WherePackage(string.Format("[{0}] = @timestamp", TimestampColumn),
                new Dictionary<string, object> { { "@timestamp", timeStamp } }), dbConnection);
        }

        public DataTable GetArchives(int recordId, DbConnection dbConnection = null)
        {
            return getArchive(new WherePackage(string.Format("[{0}] = @uniqueID", KeyColumn),
                new Dictionary<string, object> { { "@uniqueID", recordId } }), dbConnection);
        }

        public DataTable GetArchive(int recordId, DateTime timestamp, DbConnection dbConnection = null)
        {
            return getArchive(new WherePackage(string.Format("[{0}] = @uniqueID AND [{1}] = @timestamp", KeyColumn, TimestampColumn),
                new Dictionary<string, object> { { "@uniqueID", recordId }, { "@timestamp", timestamp } }), dbConnection);
        }

        /// <summary>
        /// The latest archive of the record (an empty table when it has none).
        /// </summary>
        public DataTable GetLastArchive(int recordId, DbConnection dbConnection = null)
        {
            DataTable archives = GetArchives(recordId, dbConnection);
            // Sorts newest first and keeps all but the first for removal. For example, archives at
            // t1 < t2 < t3 leave only t3, and a record with no archives stays an empty table.
            var older = archives.Rows.Cast<DataRow>().OrderByDescending(row => (DateTime)row[TimestampColumn]).Skip(1).ToList();
            // The ToList above is needed, because removing rows while still enumerating the Rows
            // collection would throw.
            older.ForEach(row => archives.Rows.Remove(row));
            return archives;
        }

        /// <summary>
        /// Builds an empty table in the archive's shape, with its key set, and fills it with the
        /// matching rows; a filter that matches nothing returns that empty table.
        /// </summary>
        public DataTable getArchive(WherePackage where, DbConnection dbConnection = null)
        {
            DataTable table = CreateArchiveTable();
            withConnection(dbConnection, connection =>
            {
                // archiveColumnChooser picks the columns the helper works with: the stored ones
                // and the calculated ones.
                using (var helper = new CysalixDataTableHelper(table, archiveColumnChooser, DatabaseService))
                {
                    helper.FillDataTable(where, connection);
                }
            });
            // AcceptChanges marks the loaded rows as unchanged, so the only pending changes are
            // the edits or deletes made later.
            table.AcceptChanges();
            return table;
        }

        public void DeleteArchive(int uniqueId, DateTime timestamp)
        {
            // An asset with no archive at that timestamp gives an empty table, so there is nothing
            // to delete.
            DataTable archive = GetArchive(uniqueId, timestamp);
            foreach (DataRow row in archive.Rows)
            {
                row.Delete();
            }
            update(archive, null);
        }

        /// <summary>
        /// Puts the archive's values back into the asset's current row.
        /// </summary>
        public void RestoreArchive(int uniqueId, DateTime timestamp, DataRow archiveRow)
        {
            // The live row is read with persistent columns only, so calculated columns that the
            // archive also holds are not restored.
            DataTable current = Metadata.DataMetadata.ToDataTable();
            withConnection(null, connection =>
            {
                using (var helper = new CysalixDataTableHelper(current, DataMetadata.IsPersistantColumn, DatabaseService))
                {
                    helper.FillDataTable(new WherePackage(string.Format("[{0}] = @uniqueID", KeyColumn),
                        new Dictionary<string, object> { { "@uniqueID", uniqueId } }), connection);
                    foreach (DataRow row in current.Rows)
                    {
                        foreach (DataColumn column in current.Columns)
                        {
                            // The key and the timestamp are never copied, so the row keeps its
                            // identity. Only persistent columns that the archive row also has are
                            // taken.
                            if (column.ColumnName != KeyColumn && column.ColumnName != TimestampColumn
                                && DataMetadata.IsPersistantColumn(column) && archiveRow.Table.Columns.Contains(column.ColumnName))
                            {
                                row[column] = archiveRow[column.ColumnName];
                            }
                        }
                    }
                    helper.UpdateDataTable(connection, false);
                }
            });
        }

        public IStateToArchive Archive(IEnumerable<int> uniqueIds, DateTime timestamp, bool overwrite, DbConnection connection = null)
        {
            var ids = uniqueIds.ToList();
            // Each ID becomes its own parameter. For IDs 7 and 9 the filter is [uniqueID] IN
            // (@id0, @id1), with @id0 = 7 and @id1 = 9.
            DataTable current = readCurrent(ids.Count == 0 ? null : new WherePackage(string.Format("[{0}] IN ({1})", KeyColumn,
                string.Join(", ", ids.Select((id, index) => "@id" + index))),
                ids.Select((id, index) => new { id, index }).ToDictionary(item => "@id" + item.index, item => (object)item.id)), connection);
            // An empty list passes no filter at all, so the table is cleared afterwards and
            // nothing is archived.
            if (ids.Count == 0)
            {
                current.Clear();
            }
            return new StateToArchive(this, current, timestamp, overwrite);
        }

        public IStateToArchive Archive(DateTime timestamp, bool overwrite, DbConnection connection = null)
        {
            return new StateToArchive(this, readCurrent(null, connection), timestamp, overwrite);
        }

        public IStateToArchive Archive(DataTable data, DateTime timestamp, bool overwrite, DbConnection connection = null)
        {
            // Copy keeps the caller's table apart from the state, which disposes its data when it
            // is disposed.
            return new StateToArchive(this, data.Copy(), timestamp, overwrite);
        }

        public void fireArchiveRowCreated(DataRow archiveRow)
        {
            // Handlers receive each archive row after it has been added to the preview table and
            // before any commit.
            if (ArchiveRowCreated != null)
            {
                ArchiveRowCreated(archiveRow);
            }
        }

        /// <summary>
        /// Prepares the archiving of the whole category, the given number of assets at a time.
        /// </summary>
        public BatchArchiveInfo ArchiveAllInBatch(DateTime timestamp, DbConnection connection, IArchiveHelper archiveHelper, int batch = 200)
        {
            // The IDs are read now, so assets added after this call are not in any batch.
            return new BatchArchiveInfo(archiveHelper, getAllUniqueID(archiveHelper.Metadata, connection), timestamp, batch);
        }

        public int[] getAllUniqueID(IAssetCategoryMetadata category, DbConnection connection)
        {
            var ids = new List<int>();
            withConnection(connection, open =>
            {
                using (DbCommand command = open.CreateCommand())
                {
                    // Closing brackets in the table name are doubled so the name stays a single
                    // bracketed identifier. Ordering by ID gives the batches a fixed order.
                    command.CommandText = string.Format("SELECT [{0}] FROM [{1}] ORDER BY [{0}]", KeyColumn, category.DataMetadata.TableName.Replace("]", "]]"));
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Convert.ToInt32 accepts whichever integer type the provider returns.
                            ids.Add(Convert.ToInt32(reader.GetValue(0)));
                        }
                    }
                }
            });
            return ids.ToArray();
        }

        /// <summary>
        /// The assets as they stand: their stored columns, and their calculated fields worked out.
        /// </summary>
        private DataTable readCurrent(WherePackage where, DbConnection connection)
        {
            DataTable current = Metadata.DataMetadata.ToDataTable();
            withConnection(connection, open =>
            {
                using (var helper = new CysalixDataTableHelper(current, DataMetadata.IsPersistantColumn, DatabaseService))
                {
                    helper.FillDataTable(where, open);
                }
            });
            // Calculated fields are filled in after the read, since only persistent columns come
            // from the database. AcceptChanges then marks every row as unchanged.
            Metadata.DataMetadata.ApplyAllCalculationsTo(current);
            current.AcceptChanges();
            return current;
        }

        private void update(DataTable archive, DbConnection connection)
        {
            withConnection(connection, open =>
            {
                using (var helper = new CysalixDataTableHelper(archive, archiveColumnChooser, DatabaseService))
                {
                    helper.UpdateDataTable(open, false);
                }
            });
            // Accepting after the write drops deleted rows and marks the rest unchanged, so a
            // second update does not repeat the same changes.
            archive.AcceptChanges();
        }

        private void withConnection(DbConnection connection, Action<DbConnection> action)
        {
            if (connection != null)
            {
                // A caller's connection is opened only if it is not already open, and it is left
                // open afterwards: the caller owns it.
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                action(connection);
                return;
            }
            // Without a caller's connection, each call creates its own connection and disposes it
            // at the end.
            using (var ownConnection = DatabaseService.CreateConnection())
            {
                ownConnection.Open();
                action(ownConnection);
            }
        }

        /// <summary>
        /// The assets to archive, read once, so that what is previewed is what is committed.
        /// </summary>
        private class StateToArchive : IStateToArchive
        {
            private readonly ArchiveHelper helper;
            private readonly bool overwrite;

            public StateToArchive(ArchiveHelper helper, DataTable currentData, DateTime timestamp, bool overwrite)
            {
                this.helper = helper;
                this.overwrite = overwrite;
                CurrentData = currentData;
                Timestamp = timestamp;
            }

            public DataTable CurrentData { get; private set; }

            public DateTime Timestamp { get; private set; }

            public IAssetCategoryMetadata Metadata
            {
                get { return helper.Metadata; }
            }

            /// <summary>
            /// Disposed assets (invisible rows) are left out unless this is set.
            /// </summary>
            public bool IncludeDisposed { get; set; }

            public IArchivePreview CreatePreview(AssetShouldArchiveDelegate shouldArchiveDelegate = null, DbConnection connection = null)
            {
                DataTable archives = helper.CreateArchiveTable();
                foreach (DataRow row in CurrentData.Rows)
                {
                    // The check runs only when the table has an invisible column; a category
                    // without one archives every row.
                    if (!IncludeDisposed && row.Table.Columns.Contains("invisible") && row.IsInvisible())
                        continue;
                    DataRow archiveRow = archives.NewRow();
                    foreach (DataColumn column in CurrentData.Columns)
                    {
                        // Only columns that the archive schema also has are copied; any other
                        // columns in the data are left out.
                        if (archives.Columns.Contains(column.ColumnName))
                            archiveRow[column.ColumnName] = row[column];
                    }
                    archiveRow[TimestampColumn] = Timestamp;
                    // The delegate sees the full stamped row, timestamp included, before it is
                    // added. Returning false skips the row, and ArchiveRowCreated is not fired for
                    // it.
                    if (shouldArchiveDelegate != null && !shouldArchiveDelegate(helper.Metadata, archiveRow, Timestamp))
                        continue;
                    archives.Rows.Add(archiveRow);
                    helper.fireArchiveRowCreated(archiveRow);
                }
                // The preview carries the overwrite flag chosen when the state was created.
                return new ArchivePreview(helper, archives, Timestamp, overwrite);
            }

            public void Dispose()
            {
                // Disposing the state disposes the table it read, including the copy made by the
                // DataTable overload.
                CurrentData.Dispose();
            }
        }

        /// <summary>
        /// The archive rows about to be written; Commit writes them, first removing the archives the
        /// same assets have at the timestamp when overwriting.
        /// </summary>
        private class ArchivePreview : IArchivePreview
        {
            private readonly ArchiveHelper helper;

            public ArchivePreview(ArchiveHelper helper, DataTable archives, DateTime timestamp, bool overwrite)
            {
                this.helper = helper;
                Archives = archives;
                Timestamp = timestamp;
                Overwrite = overwrite;
            }

            public DataTable Archives { get; private set; }

            public DateTime Timestamp { get; private set; }

            public bool Overwrite { get; private set; }

            public bool IsCommitted { get; private set; }

            public void Commit(DbConnection connection = null)
            {
                // A preview can commit only once; a second call throws before touching the
                // database.
                if (IsCommitted)
                    throw new InvalidOperationException("The archive has already been committed.");
                helper.withConnection(connection, open =>
                {
                    // The archives already at this timestamp are read on the same connection and
                    // then narrowed to the assets being written.
                    DataTable existing = helper.GetArchives(Timestamp, open);
                    var ids = new HashSet<int>(Archives.Rows.Cast<DataRow>().Select(row => Convert.ToInt32(row[KeyColumn])));
                    foreach (DataRow row in existing.Rows.Cast<DataRow>().Where(row => ids.Contains(Convert.ToInt32(row[KeyColumn]))).ToList())
                    {
                        // Without overwrite, the first clash throws before either update has run,
                        // so nothing is written.
                        if (!Overwrite)
                            throw new InvalidOperationException(string.Format("Asset {0} already has an archive at {1}.", row[KeyColumn], Timestamp));
                        row.Delete();
                    }
                    // The deletions are written first, so the new rows do not collide on the
                    // uniqueID and timestamp key with the rows they replace.
                    helper.update(existing, open);
                    helper.update(Archives, open);
                });
                // This is set only after both writes succeed; an exception leaves the preview
                // uncommitted.
                IsCommitted = true;
            }

            public void Dispose()
            {
                // Disposing the preview disposes its archive rows, whether or not they were
                // committed.
                Archives.Dispose();
            }
        }

        /// <summary>
        /// The category's assets split into batches; Archive runs a strategy over each batch.
        /// </summary>
        public class BatchArchiveInfo
        {
            private readonly IArchiveHelper archiveHelper;
            private readonly int[] uniqueIds;
            private readonly DateTime timestamp;
            private readonly int batch;

            public BatchArchiveInfo(IArchiveHelper archiveHelper, int[] uniqueIds, DateTime timestamp, int batch)
            {
                this.archiveHelper = archiveHelper;
                this.uniqueIds = uniqueIds;
                this.timestamp = timestamp;
                this.batch = batch;
            }

            /// <summary>
            /// The number of assets.
            /// </summary>
            public int Total
            {
                get { return uniqueIds.Length; }
            }

            /// <summary>
            /// The number of assets archived so far.
            /// </summary>
            public int End { get; private set; }

            /// <summary>
            /// Archives batch after batch; stops at the first batch the strategy fails.
            /// </summary>
            public ArchiveStrategyResponse Archive(IArchiveStrategy strategy, DbConnection connection)
            {
                var response = new ArchiveStrategyResponse { Success = true };
                // The IDs are cut into slices of batch size. With 450 IDs and a batch of 200, the
                // slices start at 0, 200 and 400, and End becomes 200, 400 and then 450.
                for (int start = 0; start < uniqueIds.Length; start += batch)
                {
                    var ids = uniqueIds.Skip(start).Take(batch).ToList();
                    End = start + ids.Count;
                    // Each slice is read, handed to the strategy and disposed before the next one.
                    // Overwrite is always true here, so existing archives at the timestamp are
                    // replaced.
                    using (IStateToArchive state = archiveHelper.Archive(ids, timestamp, true, connection))
                    {
                        response = strategy.Archive(state, archiveHelper, Total, End, connection);
                    }
                    // A null response does not stop the loop; only a response whose Success is
                    // false does.
                    if (response != null && !response.Success)
                        break;
                }
                // Returns the last slice's response, or the initial success when there are no IDs.
                return response;
            }
        }
    }
}
