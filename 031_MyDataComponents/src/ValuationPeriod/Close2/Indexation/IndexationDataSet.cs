/*
 * Keeps the Indexation rows in one table whose rows read as IndexationRow, and writes their
 * changes back through a helper from the injected creator. When UpdateDataSet gets no connection,
 * it opens one of its own, calls itself with it and disposes it afterwards. A caller's connection
 * is opened if needed and left open. Changes are accepted only after the helper returns, so a
 * failed write leaves them pending.
 */
using System;
using System.Data;
using System.Data.Common;
using Cysalix.Data.Database;

namespace MyData.Components.ValuationPeriod.Close2.Indexation
{
    /// <summary>
    /// The indexation rates the year-end close applies (the database's Indexation table): one rate
    /// per category, valuation component and financial year.
    /// </summary>
    public class IndexationDataSet : DataSet
    {
        private readonly ICysalixDataTableHelperCreator dataTableHelperCreator;
        private readonly IDatabaseService databaseService;

        public IndexationDataSet(ICysalixDataTableHelperCreator dataTableHelperCreator, IDatabaseService databaseService)
        {
            this.dataTableHelperCreator = dataTableHelperCreator;
            this.databaseService = databaseService;
            Indexation = new IndexationDataTable();
            Tables.Add(Indexation);
        }

        public IndexationDataTable Indexation { get; private set; }

        /// <summary>
        /// Writes the added and changed rates.
        /// </summary>
        public void UpdateDataSet(DbConnection connection = null)
        {
            if (connection == null)
            {
                using (var ownConnection = databaseService.CreateConnection())
                {
                    ownConnection.Open();
                    UpdateDataSet(ownConnection);
                }
                return;
            }
            if (connection.State != ConnectionState.Open)
                connection.Open();
            using (var helper = dataTableHelperCreator.CreateDataTableHelper(Indexation, databaseService))
            {
                helper.UpdateDataTable(connection, false);
            }
            AcceptChanges();
        }

        public class IndexationDataTable : DataTable
        {
            internal IndexationDataTable()
                : base("Indexation")
            {
                var uniqueID = Columns.Add("uniqueID", typeof(int));
                // Keys made in memory count down from -1, so added rows carry negative ids.
                uniqueID.AutoIncrement = true;
                uniqueID.AutoIncrementSeed = -1;
                uniqueID.AutoIncrementStep = -1;
                Columns.Add("categoryIdentifier", typeof(string));
                Columns.Add("componentIdentifier", typeof(string));
                Columns.Add("indexationValue", typeof(double));
                Columns.Add("financialYear", typeof(int));
                PrimaryKey = new[] { uniqueID };
            }

            protected override Type GetRowType()
            {
                return typeof(IndexationRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new IndexationRow(builder);
            }
        }

        public class IndexationRow : DataRow
        {
            internal IndexationRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// componentIdentifier uses a cast and throws on DB null; categoryIdentifier and
            /// financialYear have no accessors and are read by column name.
            /// </summary>
            public string componentIdentifier
            {
                get { return (string)this["componentIdentifier"]; }
            }

            public double indexationValue
            {
                get { return Convert.ToDouble(this["indexationValue"]); }
            }
        }
    }
}
