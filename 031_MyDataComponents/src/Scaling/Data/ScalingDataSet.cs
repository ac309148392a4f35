/*
 * Holds the scaling rules and their ranges and raw values as three typed tables joined on ruleID.
 * The rows are read lazily from the database and written back in an order that keeps the
 * parent-child links. Every public table property goes through filledTable, which fills all three
 * tables the first time any of them is asked for after InitDataSet; ReloadDataSet clears and
 * refills at once. Each table gets its own helper from the creator, used for one fill or one
 * update and then disposed, on a connection supplied by the caller or opened for the call. Typed
 * rows come from the NewRowFromBuilder overrides, so the casts on NewRow and on child and parent
 * rows succeed.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Database;
using MyData.Components.ValuationPeriod.Data;

namespace MyData.Components.Scaling.Data
{
    /// <summary>
    /// The scaling rules of the combo box indexes (the database's ScalingRules table), each with one
    /// range (ScalingRanges) or one raw value (ScalingRaws) that a raw reading must meet for the
    /// index to be chosen.
    /// </summary>
    public class ScalingDataSet : DataSet
    {
        /// <summary>
        /// These relation names are also used by the typed rows to find their parent and child
        /// rows.
        /// </summary>
        private const string rangesRelation = "FK_ScalingRanges_ScalingRules";
        private const string rawsRelation = "FK_ScalingRaws_ScalingRules";

        private readonly ICysalixDataTableHelperCreator dataTableHelperCreator;
        private readonly IDatabaseService databaseService;
        private readonly ScalingRulesDataTable scalingRules = new ScalingRulesDataTable();
        private readonly ScalingRangesDataTable scalingRanges = new ScalingRangesDataTable();
        private readonly ScalingRawsDataTable scalingRaws = new ScalingRawsDataTable();
        /// <summary>
        /// Starts true, so the tables stay empty and nothing is read until InitDataSet clears it.
        /// fill sets it again.
        /// </summary>
        private bool filled = true;

        public ScalingDataSet(ICysalixDataTableHelperCreator dataTableHelperCreator, IDatabaseService databaseService)
        {
            this.dataTableHelperCreator = dataTableHelperCreator;
            this.databaseService = databaseService;
            Tables.Add(scalingRules);
            Tables.Add(scalingRanges);
            Tables.Add(scalingRaws);
            // Each relation also adds a foreign key constraint. A range or raw must carry a ruleID
            // that exists in ScalingRules, and changing a rule's key carries the new value into
            // its children.
            Relations.Add(rangesRelation, scalingRules.Columns["ruleID"], scalingRanges.Columns["ruleID"]);
            Relations.Add(rawsRelation, scalingRules.Columns["ruleID"], scalingRaws.Columns["ruleID"]);
        }

        public ScalingRulesDataTable ScalingRules
        {
            get { return filledTable(scalingRules); }
        }

        public ScalingRangesDataTable ScalingRanges
        {
            get { return filledTable(scalingRanges); }
        }

        public ScalingRawsDataTable ScalingRaws
        {
            get { return filledTable(scalingRaws); }
        }

        /// <summary>
        /// The rules are read at the first use of a table, not here: the admin utility builds the
        /// manager before a blank database's install has made the tables.
        /// </summary>
        public void InitDataSet()
        {
            filled = false;
        }

        /// <summary>
        /// The table, once every rule has been read from the database.
        /// </summary>
        private T filledTable<T>(T table)
        {
            // The check and the fill sit in one lock on the table collection. When two threads ask
            // at once, the database is read only once, and the second thread finds filled already
            // set.
            lock (Tables)
            {
                if (!filled)
                {
                    fill();
                }
            }
            return table;
        }

        private void fill()
        {
            // Rules are filled before ranges and raws, so every child row finds its parent rule
            // under the foreign key constraints. Each table opens and closes its own connection.
            foreach (DataTable table in new DataTable[] { scalingRules, scalingRanges, scalingRaws })
            {
                withConnection(null, connection =>
                {
                    using (var helper = dataTableHelperCreator.CreateDataTableHelper(table, databaseService))
                    {
                        helper.FillDataTable(null, connection);
                    }
                });
            }
            // Accepting the loaded rows marks them unchanged, so UpdateDataSet later sends only
            // the edits made after the read.
            AcceptChanges();
            filled = true;
        }

        public void ReloadDataSet()
        {
            // Clear empties all three tables, then fill reads them again and sets filled, whether
            // or not InitDataSet ran.
            Clear();
            fill();
        }

        /// <summary>
        /// New rules are written before their ranges and raws (which take the rule's new id), deleted
        /// ranges and raws before their rules.
        /// </summary>
        public void UpdateDataSet(DbConnection connection = null)
        {
            // The table properties are used here, so an unfilled set is read from the database
            // before anything is written. For example, a new rule (ruleID -1) goes out in the
            // first call and its new range in the second. A deleted rule's deleted ranges go out
            // in the second call, and the rule itself only in the last.
            const DataViewRowState addedOrModified = DataViewRowState.Added | DataViewRowState.ModifiedCurrent;
            update(ScalingRules, addedOrModified, connection);
            update(ScalingRanges, addedOrModified | DataViewRowState.Deleted, connection);
            update(ScalingRaws, addedOrModified | DataViewRowState.Deleted, connection);
            update(ScalingRules, DataViewRowState.Deleted, connection);
            // Once all four passes have run, every row is marked unchanged and deleted rows leave
            // the tables.
            AcceptChanges();
        }

        private void update(DataTable table, DataViewRowState states, DbConnection connection)
        {
            // Select with row states finds deleted rows too. When nothing is picked, the method
            // returns before any connection is opened.
            var rows = table.Select(null, null, states);
            if (rows.Length == 0)
                return;
            withConnection(connection, open =>
            {
                using (var helper = dataTableHelperCreator.CreateDataTableHelper(table, databaseService))
                {
                    // Modified and deleted rows go to the database in one batch. Added rows go one
                    // at a time, so each call of InsertedRowKey.Take comes straight after its own
                    // row's insert, on the same open connection.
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
            // A caller's connection is opened if needed but is not closed or disposed here; it
            // stays the caller's.
            if (connection != null)
            {
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                action(connection);
                return;
            }
            // Without a connection from the caller, one is made and opened for this action alone
            // and disposed when it ends.
            using (var ownConnection = databaseService.CreateConnection())
            {
                ownConnection.Open();
                action(ownConnection);
            }
        }

        /// <summary>
        /// Adds an int primary key whose new values count down from -1, so rows added in memory get
        /// -1, -2, -3 and so on.
        /// </summary>
        private static DataColumn addKey(DataTable table, string name)
        {
            var key = table.Columns.Add(name, typeof(int));
            key.AutoIncrement = true;
            key.AutoIncrementSeed = -1;
            key.AutoIncrementStep = -1;
            table.PrimaryKey = new[] { key };
            return key;
        }

        public class ScalingRulesDataTable : DataTable
        {
            internal ScalingRulesDataTable()
                : base("ScalingRules")
            {
                addKey(this, "ruleID");
                Columns.Add("indexValue", typeof(string));
                Columns.Add("parentFormName", typeof(string));
                Columns.Add("collectionName", typeof(string));
            }

            public ScalingRulesRow NewScalingRulesRow()
            {
                return (ScalingRulesRow)NewRow();
            }

            public void AddScalingRulesRow(ScalingRulesRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// The rules of one index of one combo box list.
            /// </summary>
            public ScalingRulesRow[] GetRuleRows(ComboBoxRowItem index)
            {
                // Deleted rows are skipped because reading a field of a deleted row throws. A rule
                // matches only when its form name, collection name and index value all equal the
                // item's.
                return Rows.Cast<ScalingRulesRow>()
                    .Where(row => row.RowState != DataRowState.Deleted
                                  && row.parentFormName == index.ParentFormName
                                  && row.collectionName == index.CollectionName
                                  && row.indexValue == index.Value)
                    .ToArray();
            }

            protected override Type GetRowType()
            {
                return typeof(ScalingRulesRow);
            }

            /// <summary>
            /// Makes NewRow, and rows read from the database, come out as ScalingRulesRow, which
            /// the casts in this table rely on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ScalingRulesRow(builder);
            }
        }

        public class ScalingRulesRow : DataRow
        {
            internal ScalingRulesRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int ruleID
            {
                get { return (int)this["ruleID"]; }
            }

            public string indexValue
            {
                // A database null reads as null through the as cast rather than throwing.
                get { return this["indexValue"] as string; }
                set { this["indexValue"] = value; }
            }

            public string parentFormName
            {
                get { return this["parentFormName"] as string; }
                set { this["parentFormName"] = value; }
            }

            public string collectionName
            {
                get { return this["collectionName"] as string; }
                set { this["collectionName"] = value; }
            }

            public ScalingRangesRow[] GetScalingRangesRows()
            {
                return GetChildRows(rangesRelation).Cast<ScalingRangesRow>().ToArray();
            }

            public ScalingRawsRow[] GetScalingRawsRows()
            {
                return GetChildRows(rawsRelation).Cast<ScalingRawsRow>().ToArray();
            }

            /// <summary>
            /// The range or raw value of the rule, or null when it has neither.
            /// </summary>
            internal IScaleRuleRow ChildRow
            {
                // A range is looked for first, so a rule that has both a range and a raw value is
                // treated as a range.
                get { return (IScaleRuleRow)GetScalingRangesRows().FirstOrDefault() ?? GetScalingRawsRows().FirstOrDefault(); }
            }
        }

        public class ScalingRangesDataTable : DataTable
        {
            internal ScalingRangesDataTable()
                : base("ScalingRanges")
            {
                addKey(this, "uniqueID");
                Columns.Add("ruleID", typeof(int));
                Columns.Add("min", typeof(double));
                Columns.Add("max", typeof(double));
            }

            public ScalingRangesRow NewScalingRangesRow()
            {
                return (ScalingRangesRow)NewRow();
            }

            public void AddScalingRangesRow(ScalingRangesRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(ScalingRangesRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ScalingRangesRow(builder);
            }
        }

        public class ScalingRangesRow : DataRow, IScaleRuleRow
        {
            internal ScalingRangesRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public double min
            {
                // A null min or max in the row throws on this cast.
                get { return (double)this["min"]; }
                set { this["min"] = value; }
            }

            public double max
            {
                get { return (double)this["max"]; }
                set { this["max"] = value; }
            }

            public ScalingRulesRow ScalingRulesRow
            {
                get { return (ScalingRulesRow)GetParentRow(rangesRelation); }
                // Setting the parent through the relation copies the rule's ruleID into this row.
                set { SetParentRow(value, Table.DataSet.Relations[rangesRelation]); }
            }

            ScaleRuleType IScaleRuleRow.Type
            {
                // Lets callers of ChildRow tell a range from a raw value without type checks.
                get { return ScaleRuleType.Range; }
            }

            ScalingRulesRow IScaleRuleRow.ParentRule
            {
                get { return ScalingRulesRow; }
            }
        }

        public class ScalingRawsDataTable : DataTable
        {
            internal ScalingRawsDataTable()
                : base("ScalingRaws")
            {
                addKey(this, "uniqueID");
                Columns.Add("ruleID", typeof(int));
                Columns.Add("rawValue", typeof(string));
            }

            public ScalingRawsRow NewScalingRawsRow()
            {
                return (ScalingRawsRow)NewRow();
            }

            public void AddScalingRawsRow(ScalingRawsRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(ScalingRawsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ScalingRawsRow(builder);
            }
        }

        public class ScalingRawsRow : DataRow, IScaleRuleRow
        {
            internal ScalingRawsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string rawValue
            {
                get { return this["rawValue"] as string; }
                set { this["rawValue"] = value; }
            }

            public ScalingRulesRow ScalingRulesRow
            {
                get { return (ScalingRulesRow)GetParentRow(rawsRelation); }
                // As with ranges, setting the parent copies the rule's ruleID into this row. The
                // getter gives null when no rule has that ruleID.
                set { SetParentRow(value, Table.DataSet.Relations[rawsRelation]); }
            }

            ScaleRuleType IScaleRuleRow.Type
            {
                get { return ScaleRuleType.Raw; }
            }

            ScalingRulesRow IScaleRuleRow.ParentRule
            {
                get { return ScalingRulesRow; }
            }
        }
    }
}
