/*
 * Keeps the weighting rules and their parameter weights as two related in-memory tables, read from
 * the database and written back through the database service's table helpers. The Weightings and
 * ParameterWeights properties are the way in: after InitDataSet they fill both tables on first
 * use, under a lock, while ReloadDataSet refills at once. UpdateDataSet writes in three passes so
 * that no weight is written before its rule or after its rule is gone. New rows carry negative
 * keys until written, and each inserted row is then handed to InsertedRowKey.Take with the open
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.ValuationPeriod.Data;

namespace MyData.Components.Weighting.Data
{
    /// <summary>
    /// The weighting rules of the weighted-average fields (the database's Weightings table: one rule
    /// per form and result field) and the weight of each parameter field (ParameterWeights).
    /// </summary>
    public class WeightingDataSet : DataSet
    {
        /// <summary>
        /// Name of the relation from a rule's uniqueID to its weights' WeightingID; the row classes
        /// find their parent and children by it.
        /// </summary>
        private const string relation = "FK_ParameterWeights_Weightings";

        private readonly IDatabaseService databaseService;
        private readonly ICysalixDataTableHelperCreator dataTableHelperCreator = CysalixDataTableHelper.DefaultCreator.Instance;

        private readonly WeightingsDataTable weightings = new WeightingsDataTable();
        private readonly ParameterWeightsDataTable parameterWeights = new ParameterWeightsDataTable();
        /// <summary>
        /// True from construction, so the tables are used empty until InitDataSet clears it; while
        /// false, the first read of either table property fills both and sets it again.
        /// </summary>
        private bool filled = true;

        public WeightingDataSet(IDatabaseService databaseService)
        {
            this.databaseService = databaseService;
            Tables.Add(weightings);
            Tables.Add(parameterWeights);
            // Adding the relation also adds a foreign-key constraint whose default rules cascade
            // to the weights when a rule's key changes or the rule is deleted, and reject a weight
            // whose WeightingID names no rule.
            Relations.Add(relation, weightings.Columns["uniqueID"], parameterWeights.Columns["WeightingID"]);
        }

        public WeightingsDataTable Weightings
        {
            get { return filledTable(weightings); }
        }

        public ParameterWeightsDataTable ParameterWeights
        {
            get { return filledTable(parameterWeights); }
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
            // The flag is checked inside the lock, so two threads reaching an unfilled set
            // together fill it only once.
            lock (Tables)
            {
                if (!filled)
                {
                    fill(null);
                }
            }
            return table;
        }

        private void fill(DbConnection connection)
        {
            foreach (DataTable table in new DataTable[] { weightings, parameterWeights })
            {
                // With a given connection both tables are read over it; without one,
                // withConnection opens and disposes a separate connection for each table.
                withConnection(connection, open =>
                {
                    using (var helper = dataTableHelperCreator.CreateDataTableHelper(table, databaseService))
                    {
                        helper.FillDataTable(null, open);
                    }
                });
            }
            // Marks the loaded rows unchanged, so UpdateDataSet doesn't take them for new rows to
            // insert.
            AcceptChanges();
            filled = true;
        }

        public void ReloadDataSet(DbConnection connection = null)
        {
            // Clear empties both tables first, so rows removed in the database don't linger;
            // unsaved changes are lost.
            Clear();
            fill(connection);
        }

        /// <summary>
        /// New rules are written before their parameter weights, deleted weights before their rules.
        /// </summary>
        public void UpdateDataSet(DbConnection connection = null)
        {
            const DataViewRowState addedOrModified = DataViewRowState.Added | DataViewRowState.ModifiedCurrent;
            // Reading the properties fills the tables first if InitDataSet left them unfilled.
            update(Weightings, addedOrModified, connection);
            // Weights go second: added ones follow their rules, which the first pass has just
            // written, and deleted ones go before their rule does. For example, a new rule with
            // two new weights is written as the rule in the first pass and both weights in the
            // second.
            update(ParameterWeights, addedOrModified | DataViewRowState.Deleted, connection);
            update(Weightings, DataViewRowState.Deleted, connection);
            // Clears every row state only after all three passes; deleted rows leave the tables
            // here.
            AcceptChanges();
        }

        private void update(DataTable table, DataViewRowState states, DbConnection connection)
        {
            // With Deleted in the filter, Select returns deleted rows too; an empty result opens
            // no connection.
            var rows = table.Select(null, null, states);
            if (rows.Length == 0)
                return;
            withConnection(connection, open =>
            {
                using (var helper = dataTableHelperCreator.CreateDataTableHelper(table, databaseService))
                {
                    // Modified and deleted rows are written together in one call.
                    var changed = rows.Where(row => row.RowState != DataRowState.Added).ToArray();
                    if (changed.Length > 0)
                        helper.UpdateDataRow(changed, open, false);
                    // Added rows are written one at a time so each can be passed to
                    // InsertedRowKey.Take right after its insert, on the same connection.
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
            // A caller's connection is opened if needed and stays the caller's: it is neither
            // closed nor disposed here.
            if (connection != null)
            {
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                action(connection);
                return;
            }
            // Otherwise a connection is made for this action alone and disposed when it ends, even
            // if the action throws.
            using (var ownConnection = databaseService.CreateConnection())
            {
                ownConnection.Open();
                action(ownConnection);
            }
        }

        private static void addKey(DataTable table)
        {
            // Every table gets an int primary key named uniqueID, the column the relation and the
            // row classes read.
            var key = table.Columns.Add("uniqueID", typeof(int));
            key.AutoIncrement = true;
            // Seed and step -1 give new rows -1, -2, -3 and so on; each table's column counts on
            // its own.
            key.AutoIncrementSeed = -1;
            key.AutoIncrementStep = -1;
            table.PrimaryKey = new[] { key };
        }

        public class WeightingsDataTable : DataTable
        {
            internal WeightingsDataTable()
                : base("Weightings")
            {
                addKey(this);
                Columns.Add("FormName", typeof(string));
                Columns.Add("ResultRef", typeof(string));
            }

            /// <summary>
            /// The rule of one result field of a form, or null.
            /// </summary>
            public WeightingsRow FindRule(string formName, string resultRef)
            {
                // Returns the first match in row order; with two rules for the same form and
                // field, the later one is never found.
                return FindRules(formName).FirstOrDefault(row => row.ResultRef == resultRef);
            }

            public IEnumerable<WeightingsRow> FindRules(string formName)
            {
                // Deleted rows are skipped, as their fields can't be read; ToList hands back a
                // snapshot that later changes to the table don't alter.
                return Rows.Cast<WeightingsRow>().Where(row => row.RowState != DataRowState.Deleted && row.FormName == formName).ToList();
            }

            /// <summary>
            /// The row gets the next negative key from the uniqueID column's counter.
            /// </summary>
            public WeightingsRow AddWeightingsRow(string formName, string resultRef)
            {
                var row = (WeightingsRow)NewRow();
                row.FormName = formName;
                row.ResultRef = resultRef;
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Together with NewRowFromBuilder this makes NewRow and Fill create WeightingsRow
            /// objects, which the casts in this class rely on.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(WeightingsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new WeightingsRow(builder);
            }
        }

        public class WeightingsRow : DataRow
        {
            internal WeightingsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int uniqueID
            {
                get { return (int)this["uniqueID"]; }
            }

            public string FormName
            {
                // A DBNull value makes the cast throw InvalidCastException.
                get { return (string)this["FormName"]; }
                set { this["FormName"] = value; }
            }

            public string ResultRef
            {
                get { return (string)this["ResultRef"]; }
                set { this["ResultRef"] = value; }
            }

            public ParameterWeightsRow[] GetParameterWeightsRows()
            {
                // The child rows linked by the relation: the weights whose WeightingID equals this
                // rule's uniqueID.
                return GetChildRows(relation).Cast<ParameterWeightsRow>().ToArray();
            }
        }

        public class ParameterWeightsDataTable : DataTable
        {
            internal ParameterWeightsDataTable()
                : base("ParameterWeights")
            {
                addKey(this);
                Columns.Add("WeightingID", typeof(int));
                Columns.Add("ParameterRef", typeof(string));
                Columns.Add("Weight", typeof(double));
            }

            public ParameterWeightsRow AddParameterWeightsRow(WeightingsRow weighting, string parameterRef, double weight)
            {
                var row = (ParameterWeightsRow)NewRow();
                // SetParentRow copies the rule's uniqueID into WeightingID; it needs this table to
                // sit in a DataSet holding the relation.
                row.SetParentRow(weighting, DataSet.Relations[relation]);
                row.ParameterRef = parameterRef;
                row.Weight = weight;
                Rows.Add(row);
                return row;
            }

            protected override Type GetRowType()
            {
                return typeof(ParameterWeightsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ParameterWeightsRow(builder);
            }
        }

        public class ParameterWeightsRow : DataRow
        {
            internal ParameterWeightsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int uniqueID
            {
                get { return (int)this["uniqueID"]; }
            }

            public int WeightingID
            {
                // Read-only here: it is set through the parent row in AddParameterWeightsRow, or
                // by the cascade when the rule's key changes.
                get { return (int)this["WeightingID"]; }
            }

            public string ParameterRef
            {
                get { return (string)this["ParameterRef"]; }
                set { this["ParameterRef"] = value; }
            }

            public double Weight
            {
                get { return (double)this["Weight"]; }
                set { this["Weight"] = value; }
            }

            public WeightingsRow WeightingsRow
            {
                // Null when WeightingID matches no rule.
                get { return (WeightingsRow)GetParentRow(relation); }
            }
        }
    }
}
