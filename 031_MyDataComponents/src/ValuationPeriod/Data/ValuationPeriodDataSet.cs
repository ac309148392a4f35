/*
 * Holds the valuation periods and, on demand, the archived year-end balances of asset categories,
 * each category's rows kept in its own table keyed by asset and archive timestamp. Periods are
 * read by ValuationPeriods.FillDataTable and saved by UpdateDataSet through a data table helper.
 * Balances are read by the Load and Refresh methods and served by GetValuationPeriodData. The Load
 * and Refresh methods query the category's archive table for the period's three timestamps from
 * BalanceTimestamps. A lookup finds a period's balances only after its category has been loaded
 * for that same period. All database work goes through withConnection, which uses the caller's
 * connection or a short-lived one of its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Data;

namespace MyData.Components.ValuationPeriod.Data
{
    /// <summary>
    /// The valuation periods (the database's ValuationPeriods table) and, per period, the balances
    /// the year-end closes archived for each asset component: the opening balance (the previous
    /// year's close 2 archive), close 1 (pre-revaluation adjustment) and close 2 (post-revaluation
    /// adjustment), read from the category's archive table.
    /// </summary>
    public class ValuationPeriodDataSet : DataSet
    {
        /// <summary>
        /// Archive column that holds each row's close timestamp; loadArchives filters on it, and it
        /// is the second part of every archive table's primary key.
        /// </summary>
        public const string ArchiveTimestampColumn = "_Timestamp";

        /// <summary>
        /// Helper creator used by the parameterless constructor.
        /// </summary>
        public static readonly ICysalixDataTableHelperCreator DefaultDataTableHelperCreator = MDDataTableHelper.DefaultCreator.Instance;

        /// <summary>
        /// Builds the helper that reads and writes the ValuationPeriods table in FillDataTable and
        /// UpdateDataSet.
        /// </summary>
        private readonly ICysalixDataTableHelperCreator dataTableHelperCreator;
        /// <summary>
        /// Only these categories are loaded by LoadValuationDataForAllCategories, matched by
        /// RefreshValuationData and accepted by GetValuationPeriodData; a null list becomes an
        /// empty one.
        /// </summary>
        private readonly IEnumerable<IAssetCategoryMetadata> categories;
        /// <summary>
        /// Creates the commands, adapters and connections; the parameterless constructor leaves it
        /// null, so only instances made by the other constructor can reach the database.
        /// </summary>
        private readonly IDatabaseService databaseService;

        /// <summary>
        /// Archive rows loaded per category identifier; a row is keyed by uniqueID and timestamp.
        /// </summary>
        private readonly Dictionary<string, DataTable> archives = new Dictionary<string, DataTable>();

        /// <summary>
        /// An instance with no categories and no database service.
        /// </summary>
        public ValuationPeriodDataSet()
            : this(DefaultDataTableHelperCreator, new IAssetCategoryMetadata[0], null)
        {
        }

        /// <summary>
        /// Creates the ValuationPeriods table and adds it to Tables; the table keeps a reference
        /// back to this set for its helper creator, database service and connection handling.
        /// </summary>
        public ValuationPeriodDataSet(ICysalixDataTableHelperCreator dataTableHelperCreator,
            IEnumerable<IAssetCategoryMetadata> categories, IDatabaseService databaseService)
        {
            DataSetName = "ValuationPeriodDataSet";
            this.dataTableHelperCreator = dataTableHelperCreator;
            this.categories = categories ?? new IAssetCategoryMetadata[0];
            this.databaseService = databaseService;
            ValuationPeriods = new ValuationPeriodsDataTable(this);
            Tables.Add(ValuationPeriods);
        }

        public ValuationPeriodsDataTable ValuationPeriods { get; private set; }

        /// <summary>
        /// Name of one component's table, e.g. category Roads and component Surface give
        /// Roads_Surface; RefreshValuationData matches the names it is given against names built
        /// this way.
        /// </summary>
        public static string GenerateTableName(string categoryIdentifier, string componentName)
        {
            return categoryIdentifier + "_" + componentName;
        }

        public static string GenerateTableName(IAssetCategoryMetadata category, ValuationComponentDescriptor component)
        {
            return GenerateTableName(category.Identifier, component.ComponentName);
        }

        /// <summary>
        /// Starts with no periods and no balances; the periods are read by ValuationPeriods.FillDataTable.
        /// </summary>
        public void InitDataSet()
        {
            // DataTable.Clear removes the rows without marking them deleted, so a following
            // UpdateDataSet does not delete them from the database.
            ValuationPeriods.Clear();
            archives.Clear();
        }

        /// <summary>
        /// A new data set over the same database holding a copy of the periods and no balances.
        /// </summary>
        public ValuationPeriodDataSet CloneWithValuationPeriods()
        {
            var clone = new ValuationPeriodDataSet(dataTableHelperCreator, categories, databaseService);
            foreach (ValuationPeriodsRow row in ValuationPeriods.Rows)
            {
                // A deleted row's ItemArray cannot be read, so deleted periods are left out of the
                // copy.
                if (row.RowState == DataRowState.Deleted)
                    continue;
                clone.ValuationPeriods.Rows.Add(row.ItemArray);
            }
            // Marks the copied rows unchanged so that UpdateDataSet on the clone does not insert
            // them into the database again.
            clone.ValuationPeriods.AcceptChanges();
            return clone;
        }

        public void UpdateDataSet(DbConnection connection = null)
        {
            withConnection(connection, open =>
            {
                using (var helper = dataTableHelperCreator.CreateDataTableHelper(ValuationPeriods, databaseService))
                {
                    helper.UpdateDataTable(open, false);
                }
            });
            // Runs only after the helper returns; if the save throws, the pending changes are kept
            // for another attempt.
            ValuationPeriods.AcceptChanges();
        }

        /// <summary>
        /// Loads each category in turn, all on the given connection when there is one, otherwise on
        /// a new connection for each category.
        /// </summary>
        public void LoadValuationDataForAllCategories(ValuationPeriodsRow valuationPeriod, DbConnection connection = null)
        {
            foreach (var category in categories)
            {
                LoadValuationDataForCategory(valuationPeriod, category, connection);
            }
        }

        public void LoadValuationDataForCategory(ValuationPeriodsRow valuationPeriod, IAssetCategoryMetadata category, DbConnection connection = null)
        {
            loadArchives(valuationPeriod, category, null, connection);
        }

        /// <summary>
        /// Adds or refreshes only that asset's rows in the category's table; rows of other assets
        /// that are already loaded stay.
        /// </summary>
        public void LoadValuationDataForAssetRecord(ValuationPeriodsRow valuationPeriod, IAssetCategoryMetadata category, int assetUniqueId, DbConnection connection = null)
        {
            loadArchives(valuationPeriod, category, assetUniqueId, connection);
        }

        /// <summary>
        /// Reloads the balances of the categories whose component tables (see GenerateTableName) are named.
        /// </summary>
        public void RefreshValuationData(ValuationPeriodsRow valuationPeriod, IEnumerable<string> tableNames, DbConnection connection = null)
        {
            // Copied to a list so the names are enumerated once, not once for every component
            // tested.
            var names = tableNames.ToList();
            // A category is picked when the table name of any of its components is listed; names
            // that match no category are ignored.
            foreach (var category in categories.Where(c => c.ValuationOutputs.Any(component => names.Contains(GenerateTableName(c, component)))))
            {
                // Dropped first so the reload starts from an empty table: filling a keyed table
                // only adds or overwrites rows, so rows no longer in the archive would otherwise
                // remain.
                archives.Remove(category.Identifier);
                LoadValuationDataForCategory(valuationPeriod, category, connection);
            }
        }

        /// <summary>
        /// The balances of one asset component in the period, or null when no close archived it.
        /// </summary>
        public ValuationPeriod_DataRow GetValuationPeriodData(ValuationPeriodsRow valuationPeriod, string categoryName,
            int assetUniqueId, string componentName, DbConnection connection = null)
        {
            // Unknown category or component names throw even when nothing has been loaded; the
            // component is checked here, but the rows are found by asset and timestamp alone.
            var category = categories.FirstOrDefault(c => c.Identifier == categoryName);
            if (category == null)
                throw new ArgumentException("Invalid asset category identifier " + categoryName, "categoryName");
            var component = category.ValuationOutputs.FirstOrDefault(c => c.ComponentName == componentName);
            if (component == null)
                throw new ArgumentException("Invalid valuation component " + componentName, "componentName");

            DataTable table;
            // A category that has never been loaded gives null, not an error.
            if (!archives.TryGetValue(categoryName, out table))
                return null;

            var timestamps = BalanceTimestamps(valuationPeriod);
            // Key values follow the order in which loadArchives sets the primary key: uniqueID
            // first, then timestamp.
            Func<DateTime, DataRow> find = timestamp => table.Rows.Find(new object[] { assetUniqueId, timestamp });
            DataRow open = find(timestamps[0]), close1 = find(timestamps[1]), close2 = find(timestamps[2]);
            // A period where only some closes were archived still yields a result, with null for
            // the rows that are missing.
            if (open == null && close1 == null && close2 == null)
                return null;
            return new OpeningBalance(categoryName, component, valuationPeriod, open, close1, close2);
        }

        /// <summary>
        /// The archive timestamps of a period's opening balance, close 1 and close 2.
        /// </summary>
        public static DateTime[] BalanceTimestamps(ValuationPeriodsRow valuationPeriod)
        {
            // E.g. if the start date falls in financial year 2021, the array holds the
            // post-revaluation timestamp of 2020, then the pre- and post-revaluation timestamps of
            // 2021; callers read index 0, 1 and 2 as open, close 1 and close 2.
            var helper = FinancialYearHelper.Instance;
            int year = helper.GetFinancialYear(valuationPeriod.startDate);
            return new[]
            {
                helper.GetPostRevalAdjTimeStamp(year - 1),
                helper.GetPreRevalAdjTimeStamp(year),
                helper.GetPostRevalAdjTimeStamp(year)
            };
        }

        private void loadArchives(ValuationPeriodsRow valuationPeriod, IAssetCategoryMetadata category, int? assetUniqueId, DbConnection connection)
        {
            var timestamps = BalanceTimestamps(valuationPeriod);
            var command = databaseService.CreateCommand();
            // The archive table's name is the category's data table name plus _archived; any ] in
            // the name is doubled so the name stays a single bracketed identifier.
            command.CommandText = string.Format("SELECT * FROM [{0}_archived]", category.DataMetadata.TableName.Replace("]", "]]"));
            var parameters = new Dictionary<string, object>
                                 {
                                     { "@open", timestamps[0] },
                                     { "@close1", timestamps[1] },
                                     { "@close2", timestamps[2] }
                                 };
            // The three timestamps are passed as parameters; when an asset ID is given, the clause
            // also narrows the query to that asset.
            string clause = string.Format("[{0}] IN (@open, @close1, @close2)", ArchiveTimestampColumn);
            if (assetUniqueId.HasValue)
            {
                clause += " AND [uniqueID] = @uniqueID";
                parameters.Add("@uniqueID", assetUniqueId.Value);
            }
            new WherePackage(clause, parameters).ApplyTo(command);

            DataTable table;
            // An existing table is reused, so loads for more assets or more periods add to the
            // rows already held.
            if (!archives.TryGetValue(category.Identifier, out table))
            {
                table = new DataTable(category.DataMetadata.TableName + "_archived");
            }

            withConnection(connection, open =>
            {
                command.Connection = open;
                var adapter = databaseService.CreateDataAdapter();
                adapter.SelectCommand = command;
                // With no key yet, Fill appends every row; once the key is set, rows whose asset
                // and timestamp are already held are overwritten in place.
                adapter.Fill(table);
            });

            // The key is set after the first fill, when Fill has created the columns; later loads
            // keep it. The archive must therefore have a uniqueID column and the timestamp column.
            if (table.PrimaryKey.Length == 0)
                table.PrimaryKey = new[] { table.Columns["uniqueID"], table.Columns[ArchiveTimestampColumn] };
            // Marks the loaded rows unchanged; the archive tables are only read here, never saved.
            table.AcceptChanges();
            archives[category.Identifier] = table;
        }

        /// <summary>
        /// Runs the action on the given connection (opened if closed), or on a new open one.
        /// </summary>
        private void withConnection(DbConnection connection, Action<DbConnection> action)
        {
            // A connection from the caller is opened if needed, but is never closed or disposed
            // here; it stays owned by the caller.
            if (connection != null)
            {
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                action(connection);
                return;
            }
            // Without one, a connection is opened for this action alone and disposed afterward,
            // also when the action throws.
            using (var ownConnection = databaseService.CreateConnection())
            {
                ownConnection.Open();
                action(ownConnection);
            }
        }

        /// <summary>
        /// One asset component's balances in a valuation period: opening, close 1 and close 2.
        /// </summary>
        public interface ValuationPeriod_DataRow
        {
            string TableName { get; }
            ValuationPeriodsRow ValuationPeriodsRow { get; }
            int ValuationPeriodId { get; }
            int AssetUniqueId { get; }
            double openRV { get; }
            double openWDV { get; }
            double openDailyDep { get; }
            double openResidualValue { get; }
            double close1RV { get; }
            double close1WDV { get; }
            double close1DailyDep { get; }
            double close1ResidualValue { get; }
            double close2RV { get; }
            double close2WDV { get; }
            double close2DailyDep { get; }
            double close2ResidualValue { get; }
            bool IsValidClose1();
            bool IsValidClose2();
            bool IsopenRVNull();
        }

        /// <summary>
        /// The ValuationPeriods table, keyed by start date.
        /// </summary>
        public class ValuationPeriodsDataTable : DataTable
        {
            private readonly ValuationPeriodDataSet dataSet;

            internal ValuationPeriodsDataTable(ValuationPeriodDataSet dataSet)
                : base("ValuationPeriods")
            {
                this.dataSet = dataSet;
                // Rows added locally are numbered -1, -2 and so on; the table's key is the start
                // date, not this column.
                var uniqueID = Columns.Add("uniqueID", typeof(int));
                uniqueID.AutoIncrement = true;
                uniqueID.AutoIncrementSeed = -1;
                uniqueID.AutoIncrementStep = -1;
                var startDate = Columns.Add("startDate", typeof(DateTime));
                Columns.Add("closed", typeof(bool)).DefaultValue = false;
                Columns.Add("close1Timestamp", typeof(DateTime));
                Columns.Add("close2Timestamp", typeof(DateTime));
                // The start date is the key, so GetRow finds a period by it, and adding a second
                // period with the same start date throws.
                PrimaryKey = new[] { startDate };
            }

            public void FillDataTable(DbConnection connection)
            {
                // Goes through the data set's connection handling, so a connection given by the
                // caller is left open afterward.
                dataSet.withConnection(connection, open =>
                {
                    using (var helper = dataSet.dataTableHelperCreator.CreateDataTableHelper(this, dataSet.databaseService))
                    {
                        helper.FillDataTable(null, open);
                    }
                });
            }

            /// <summary>
            /// The period with the latest start date, or null when there is none.
            /// </summary>
            public ValuationPeriodsRow GetLatestValuationPeriod()
            {
                // Deleted rows are skipped because reading their start date throws.
                return Rows.Cast<ValuationPeriodsRow>().Where(row => row.RowState != DataRowState.Deleted)
                    .OrderByDescending(row => row.startDate).FirstOrDefault();
            }

            public ValuationPeriodsRow GetRow(DateTime startDate)
            {
                // Null when no period starts at exactly that date and time.
                return (ValuationPeriodsRow)Rows.Find(startDate);
            }

            /// <summary>
            /// Adds an open period starting at the date.
            /// </summary>
            public ValuationPeriodsRow NewRow(DateTime startDate)
            {
                // Rows.Add throws when a period with this start date already exists, and the row
                // is then not added.
                var row = NewValuationPeriodsRow();
                row.startDate = startDate;
                row.closed = false;
                AddValuationPeriodsRow(row);
                return row;
            }

            public ValuationPeriodsRow NewValuationPeriodsRow()
            {
                return (ValuationPeriodsRow)NewRow();
            }

            public void AddValuationPeriodsRow(ValuationPeriodsRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// These two overrides make NewRow build ValuationPeriodsRow objects, which the casts
            /// in this table rely on.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(ValuationPeriodsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ValuationPeriodsRow(builder);
            }
        }

        public class ValuationPeriodsRow : DataRow
        {
            internal ValuationPeriodsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int uniqueID
            {
                get { return (int)this["uniqueID"]; }
                set { this["uniqueID"] = value; }
            }

            public DateTime startDate
            {
                get { return (DateTime)this["startDate"]; }
                set { this["startDate"] = value; }
            }

            public bool closed
            {
                get { return (bool)this["closed"]; }
                set { this["closed"] = value; }
            }

            /// <summary>
            /// Casting DBNull throws when close 1 has not been run; GetClose1Timestamp avoids this.
            /// </summary>
            public DateTime close1Timestamp
            {
                get { return (DateTime)this["close1Timestamp"]; }
                set { this["close1Timestamp"] = value; }
            }

            public DateTime close2Timestamp
            {
                get { return (DateTime)this["close2Timestamp"]; }
                set { this["close2Timestamp"] = value; }
            }

            public bool Isclose1TimestampNull()
            {
                return IsNull("close1Timestamp");
            }

            public bool Isclose2TimestampNull()
            {
                return IsNull("close2Timestamp");
            }

            /// <summary>
            /// Whether the date falls in the period: from its start date to the end of that
            /// financial year, both days included.
            /// </summary>
            public bool IsInValuationPeriod(DateTime date)
            {
                return date >= startDate && date <= FinancialYearHelper.Instance.GetFinancialYearEndDate(startDate);
            }

            /// <summary>
            /// DateTime.MinValue when close 1 has not been run.
            /// </summary>
            public DateTime GetClose1Timestamp()
            {
                return Isclose1TimestampNull() ? DateTime.MinValue : close1Timestamp;
            }

            public DateTime GetClose2Timestamp()
            {
                // Same as GetClose1Timestamp, for close 2; DateTime.MinValue sorts before any real
                // timestamp.
                return Isclose2TimestampNull() ? DateTime.MinValue : close2Timestamp;
            }

            /// <summary>
            /// The period before this one in the table (the latest that starts earlier), or null
            /// for the first period.
            /// </summary>
            public ValuationPeriodsRow PreviousPeriod
            {
                get
                {
                    // Scans every row on each call; deleted rows are skipped because their start
                    // date cannot be read.
                    return Table.Rows.Cast<ValuationPeriodsRow>()
                        .Where(row => row.RowState != DataRowState.Deleted && row.startDate < startDate)
                        .OrderByDescending(row => row.startDate)
                        .FirstOrDefault();
                }
            }
        }
    }
}
