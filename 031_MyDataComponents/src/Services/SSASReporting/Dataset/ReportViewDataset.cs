/*
 * Defines an in-memory Reports table, keyed by reportID, with typed access to its columns.
 * ReportsRow getters turn a database null into the type's default value. The string and byte array
 * setters store null as a database null.
 */
using System;
using System.Data;

namespace MyData.Components.Services.SSASReporting.Dataset
{
    /// <summary>
    /// The report database's Reports table: one row per generated report (its id, creation time,
    /// type, statement date, deleted flag, description and saved layout).
    /// </summary>
    public class ReportViewDataset : DataSet
    {
        public ReportViewDataset()
        {
            DataSetName = "ReportViewDataset";
            Reports = new ReportsDataTable();
            Tables.Add(Reports);
        }

        public ReportsDataTable Reports { get; private set; }

        public class ReportsDataTable : DataTable
        {
            internal ReportsDataTable() : base("Reports")
            {
                // Each column is kept in a property, so callers can refer to it without looking it
                // up by name.
                reportIDColumn = Columns.Add("reportID", typeof(Guid));
                createdTimeStampColumn = Columns.Add("createdTimeStamp", typeof(DateTime));
                reportTypeColumn = Columns.Add("reportType", typeof(int));
                statementDateColumn = Columns.Add("statementDate", typeof(DateTime));
                isDeletedColumn = Columns.Add("isDeleted", typeof(bool));
                // The column name is spelled descripion here and in ReportsRow, and the two must
                // stay identical.
                descripionColumn = Columns.Add("descripion", typeof(string));
                reportLayoutColumn = Columns.Add("reportLayout", typeof(byte[]));
                // reportID becomes unique and non-null, and Rows.Find looks rows up by it.
                PrimaryKey = new[] { reportIDColumn };
            }

            public DataColumn reportIDColumn { get; private set; }
            public DataColumn createdTimeStampColumn { get; private set; }
            public DataColumn reportTypeColumn { get; private set; }
            public DataColumn statementDateColumn { get; private set; }
            public DataColumn isDeletedColumn { get; private set; }
            public DataColumn descripionColumn { get; private set; }
            public DataColumn reportLayoutColumn { get; private set; }

            /// <summary>
            /// Casts through Rows, so it throws on an index outside zero to Rows.Count minus one.
            /// </summary>
            public ReportsRow this[int index]
            {
                get { return (ReportsRow)Rows[index]; }
            }

            public ReportsRow NewReportsRow() { return (ReportsRow)NewRow(); }

            public void AddReportsRow(ReportsRow row) { Rows.Add(row); }

            /// <summary>
            /// This and NewRowFromBuilder make every row a ReportsRow, so NewReportsRow and the
            /// indexer can cast safely.
            /// </summary>
            protected override Type GetRowType() { return typeof(ReportsRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ReportsRow(builder); }
        }

        public class ReportsRow : DataRow
        {
            internal ReportsRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Value-type getters read a database null as their default: Guid.Empty,
            /// DateTime.MinValue, 0 or false. Their setters can never store a null.
            /// </summary>
            public Guid reportID { get { return get<Guid>("reportID"); } set { this["reportID"] = value; } }
            public DateTime createdTimeStamp { get { return get<DateTime>("createdTimeStamp"); } set { this["createdTimeStamp"] = value; } }
            public int reportType { get { return get<int>("reportType"); } set { this["reportType"] = value; } }
            public DateTime statementDate { get { return get<DateTime>("statementDate"); } set { this["statementDate"] = value; } }
            public bool isDeleted { get { return get<bool>("isDeleted"); } set { this["isDeleted"] = value; } }
            /// <summary>
            /// A null description or layout is stored as DBNull and read back as null.
            /// </summary>
            public string descripion { get { return get<string>("descripion"); } set { this["descripion"] = (object)value ?? DBNull.Value; } }
            public byte[] reportLayout { get { return get<byte[]>("reportLayout"); } set { this["reportLayout"] = (object)value ?? DBNull.Value; } }

            private T get<T>(string column)
            {
                object value = this[column];
                // Unboxes straight to T, so T must match the column's declared type.
                return value == DBNull.Value ? default(T) : (T)value;
            }
        }
    }
}
