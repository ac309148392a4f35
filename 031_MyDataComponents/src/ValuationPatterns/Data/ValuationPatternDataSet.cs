/*
 * Holds valuation patterns and their condition states in memory and moves them to and from the
 * database through table helpers made by the injected creator. The two tables are joined by a
 * relation from a pattern's uniqueID to a state's valuationPatternID, and that relation also
 * drives cascading deletes and key changes. FillDataSet loads patterns before states.
 * UpdateDataSet writes in three passes so that a pattern is stored before its states and removed
 * after them, then accepts all changes. Every database step goes through withConnection, which
 * uses the caller's connection or a private one, and rows made in memory get negative keys.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.ValuationPeriod.Data;

namespace MyData.Components.ValuationPatterns.Data
{
    /// <summary>
    /// The user valuation patterns (the database's ValuationPatterns table) and their condition
    /// states (ValuationPatternStates); each keeps the ids of the RUL and WDV combinations that hold
    /// its results.
    /// </summary>
    public class ValuationPatternDataSet : DataSet
    {
        private readonly ICysalixDataTableHelperCreator dataTableHelperCreator;
        private readonly IDatabaseService databaseService;

        public ValuationPatternDataSet(ICysalixDataTableHelperCreator dataTableHelperCreator, IDatabaseService databaseService)
        {
            this.dataTableHelperCreator = dataTableHelperCreator;
            this.databaseService = databaseService;
            ValuationPatterns = new ValuationPatternsDataTable();
            ValuationPatternStates = new ValuationPatternStatesDataTable();
            Tables.Add(ValuationPatterns);
            Tables.Add(ValuationPatternStates);
            // Relations.Add with these arguments also creates a foreign key constraint whose
            // default rules cascade. Deleting a pattern marks its states deleted, and changing a
            // pattern's uniqueID rewrites the valuationPatternID of its states. While constraints
            // are enforced, a state whose valuationPatternID matches no pattern cannot be added.
            Relations.Add("FK_ValuationPatternStates_ValuationPatterns", ValuationPatterns.Columns["uniqueID"],
                ValuationPatternStates.Columns["valuationPatternID"]);
        }

        public ValuationPatternsDataTable ValuationPatterns { get; private set; }

        public ValuationPatternStatesDataTable ValuationPatternStates { get; private set; }

        public void InitDataSet()
        {
            // Clear removes every row from both tables without marking them deleted, so a later
            // UpdateDataSet writes nothing for them.
            Clear();
        }

        public void ReloadDataSet()
        {
            // Unsaved changes are dropped before reloading, and with no connection passed each
            // table is read over its own new connection.
            Clear();
            FillDataSet();
        }

        public void FillDataSet(DbConnection connection = null)
        {
            // Patterns are filled before states so that, under the relation's foreign key, every
            // state finds its pattern row when it arrives.
            foreach (DataTable table in new DataTable[] { ValuationPatterns, ValuationPatternStates })
            {
                // withConnection is called once per table, so without a caller connection two
                // separate connections are opened and disposed in turn.
                withConnection(connection, open =>
                {
                    using (var helper = dataTableHelperCreator.CreateDataTableHelper(table, databaseService))
                    {
                        helper.FillDataTable(null, open);
                    }
                });
            }
        }

        /// <summary>
        /// New patterns are written before their states, deleted states before their patterns.
        /// </summary>
        public void UpdateDataSet(DbConnection connection = null)
        {
            // Deleted patterns wait for the third pass, so their states, already marked deleted by
            // the cascade, are written in the second pass before the patterns go.
            update(ValuationPatterns, DataViewRowState.Added | DataViewRowState.ModifiedCurrent, connection);
            update(ValuationPatternStates, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted, connection);
            update(ValuationPatterns, DataViewRowState.Deleted, connection);
            // AcceptChanges is reached only when all three passes return; if one throws, the rows
            // keep their pending states.
            AcceptChanges();
        }

        private void update(DataTable table, DataViewRowState states, DbConnection connection)
        {
            // Select with a DataViewRowState filter returns the rows in those states, including
            // deleted rows when Deleted is asked for. The rows are gathered before any connection
            // is opened, and an empty result opens none.
            var rows = table.Select(null, null, states);
            if (rows.Length == 0)
                return;
            withConnection(connection, open =>
            {
                using (var helper = dataTableHelperCreator.CreateDataTableHelper(table, databaseService))
                {
                    // Modified and deleted rows go to the helper in one batch. Added rows follow
                    // one at a time, and each is passed to InsertedRowKey.Take with the same open
                    // connection before the next one is written.
                    var changed = rows.Where(row => row.RowState != DataRowState.Added).ToArray();
                    if (changed.Length > 0)
                        helper.UpdateDataRow(changed, open, false);
                    foreach (var row in rows.Where(row => row.RowState == DataRowState.Added))
                    {
                        helper.UpdateDataRow(new[] { row }, open, false);
                        InsertedRowKey.Take(row, open);
                    }
                }
            });
        }

        /// <summary>
        /// Runs the action on the given connection (opened if closed), or on a new open one.
        /// </summary>
        private void withConnection(DbConnection connection, Action<DbConnection> action)
        {
            // A caller's connection is opened if needed but never closed here, so it stays open
            // after the call; the private connection is disposed when the action returns or
            // throws.
            if (connection != null)
            {
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                action(connection);
                return;
            }
            using (var ownConnection = databaseService.CreateConnection())
            {
                ownConnection.Open();
                action(ownConnection);
            }
        }

        public class ValuationPatternsDataTable : DataTable
        {
            internal ValuationPatternsDataTable()
                : base("ValuationPatterns")
            {
                var uniqueID = Columns.Add("uniqueID", typeof(int));
                // Keys made in memory count down from -1 (-1, -2, -3 …), so a row created here has
                // a negative key.
                uniqueID.AutoIncrement = true;
                uniqueID.AutoIncrementSeed = -1;
                uniqueID.AutoIncrementStep = -1;
                Columns.Add("patternCode", typeof(string));
                Columns.Add("description", typeof(string));
                Columns.Add("rulCysalixCombinationID", typeof(string));
                Columns.Add("wdvCysalixCombinationID", typeof(string));
                // The primary key lets Rows.Find look rows up and gives the relation the unique
                // parent column it needs.
                PrimaryKey = new[] { uniqueID };
            }

            public ValuationPatternsRow FindByuniqueID(int uniqueID)
            {
                // Returns null when no row has that key.
                return (ValuationPatternsRow)Rows.Find(uniqueID);
            }

            public ValuationPatternsRow FindByPatternCode(string patternCode)
            {
                // Uses ordinal, case-sensitive equality over rows that are not deleted and returns
                // the first match in row order, or null; 'A1' and 'a1' count as different codes.
                return current().FirstOrDefault(row => row.patternCode == patternCode);
            }

            public int GetPatternOccurenceByPatternCode(string patternCode)
            {
                // The count includes every row with the code, so a code used once gives 1 and a
                // duplicate gives 2 or more; deleted rows are not counted.
                return current().Count(row => row.patternCode == patternCode);
            }

            public int GetPatternOccurenceByDescription(string description)
            {
                return current().Count(row => row.description == description);
            }

            /// <summary>
            /// The row is created detached, with empty strings in place of DB null for code and
            /// description, and joins the table only through AddValuationPatternsRow.
            /// </summary>
            public ValuationPatternsRow NewValuationPatternsRow(string rulCombinationId, string wdvCombinationId)
            {
                var row = (ValuationPatternsRow)NewRow();
                row.patternCode = string.Empty;
                row.description = string.Empty;
                row.rulCysalixCombinationID = rulCombinationId;
                row.wdvCysalixCombinationID = wdvCombinationId;
                return row;
            }

            public void AddValuationPatternsRow(ValuationPatternsRow row)
            {
                Rows.Add(row);
            }

            private System.Collections.Generic.IEnumerable<ValuationPatternsRow> current()
            {
                // Deleted rows are skipped because reading a field of a deleted row throws
                // DeletedRowInaccessibleException. The sequence is lazy and reads Rows afresh each
                // time it is enumerated.
                return Rows.Cast<ValuationPatternsRow>().Where(row => row.RowState != DataRowState.Deleted);
            }

            /// <summary>
            /// Together with NewRowFromBuilder this makes NewRow and loading produce
            /// ValuationPatternsRow instances, which the casts in this class rely on.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(ValuationPatternsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ValuationPatternsRow(builder);
            }
        }

        public class ValuationPatternsRow : DataRow
        {
            internal ValuationPatternsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int uniqueID
            {
                // The cast throws if the key is DB null.
                get { return (int)this["uniqueID"]; }
            }

            public string patternCode
            {
                // patternCode and description read DB null as null through 'as', while the
                // combination ids below use a cast and throw InvalidCastException on DB null.
                get { return this["patternCode"] as string; }
                set { this["patternCode"] = value; }
            }

            public string description
            {
                get { return this["description"] as string; }
                set { this["description"] = value; }
            }

            public string rulCysalixCombinationID
            {
                get { return (string)this["rulCysalixCombinationID"]; }
                set { this["rulCysalixCombinationID"] = value; }
            }

            public string wdvCysalixCombinationID
            {
                get { return (string)this["wdvCysalixCombinationID"]; }
                set { this["wdvCysalixCombinationID"] = value; }
            }

            public ValuationPatternStatesRow[] GetValuationPatternStatesRows()
            {
                // The relation is looked up by name in the owning DataSet, so the row must belong
                // to a table in a DataSet. The result lists the states whose valuationPatternID
                // equals this row's uniqueID.
                return GetChildRows(Table.DataSet.Relations["FK_ValuationPatternStates_ValuationPatterns"])
                    .Cast<ValuationPatternStatesRow>().ToArray();
            }
        }

        public class ValuationPatternStatesDataTable : DataTable
        {
            internal ValuationPatternStatesDataTable()
                : base("ValuationPatternStates")
            {
                var uniqueID = Columns.Add("uniqueID", typeof(int));
                // Same counting-down key scheme as the pattern table.
                uniqueID.AutoIncrement = true;
                uniqueID.AutoIncrementSeed = -1;
                uniqueID.AutoIncrementStep = -1;
                Columns.Add("valuationPatternID", typeof(int));
                Columns.Add("conditionScore", typeof(int));
                Columns.Add("rulCysalixCombStateID", typeof(string));
                Columns.Add("wdvCysalixCombStateID", typeof(string));
                PrimaryKey = new[] { uniqueID };
            }

            public ValuationPatternStatesRow NewValuationPatternStatesRow(ValuationPatternsRow parent, int conditionScore, string rulCombStateID, string wdvCombStateID)
            {
                var row = (ValuationPatternStatesRow)NewRow();
                // The parent's uniqueID is copied now, so a state of a new pattern carries its
                // negative key. Once the state is added, the cascade carries any later change of
                // the parent's key over to it.
                row["valuationPatternID"] = parent.uniqueID;
                row.conditionScore = conditionScore;
                row["rulCysalixCombStateID"] = rulCombStateID;
                row["wdvCysalixCombStateID"] = wdvCombStateID;
                return row;
            }

            public void AddValuationPatternStatesRow(ValuationPatternStatesRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(ValuationPatternStatesRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ValuationPatternStatesRow(builder);
            }
        }

        public class ValuationPatternStatesRow : DataRow
        {
            internal ValuationPatternStatesRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int conditionScore
            {
                get { return (int)this["conditionScore"]; }
                set { this["conditionScore"] = value; }
            }

            public string rulCysalixCombStateID
            {
                // The two state ids are set only through NewValuationPatternStatesRow, and these
                // getters throw on DB null.
                get { return (string)this["rulCysalixCombStateID"]; }
            }

            public string wdvCysalixCombStateID
            {
                get { return (string)this["wdvCysalixCombStateID"]; }
            }
        }
    }

    /// <summary>
    /// The combination ids the pattern rows keep as text.
    /// </summary>
    internal static class GuidHelper
    {
        public static Guid ConvertFromString(string id)
        {
            // new Guid accepts the standard Guid text forms, such as 32 hex digits with or without
            // hyphens. A null id throws ArgumentNullException and other text throws
            // FormatException.
            return new Guid(id);
        }
    }
}
