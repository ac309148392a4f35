using System;
using System.Data;

namespace MyData.Core.CoreReporting.Data
{
    /// <summary>
    /// A table of a report data set whose rows are TRow: its columns are given as name and type
    /// pairs, in the order its Add...Row methods take their values.
    /// </summary>
    public abstract class ReportTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
    {
        private readonly Func<DataRowBuilder, TRow> _createRow;

        protected ReportTable(string tableName, Func<DataRowBuilder, TRow> createRow, params object[] columns)
        {
            TableName = tableName;
            _createRow = createRow;
            for (int i = 0; i < columns.Length; i += 2)
            {
                Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
        }

        public int Count
        {
            get { return Rows.Count; }
        }

        public TRow this[int index]
        {
            get { return (TRow)Rows[index]; }
        }

        /// <summary>
        /// Adds a row of the given values, in column order.
        /// </summary>
        protected TRow AddValues(params object[] values)
        {
            return (TRow)Rows.Add(values);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return _createRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }
    }

    /// <summary>
    /// A row of a report table, with typed access to its columns by name; an empty cell reads as
    /// the type's default.
    /// </summary>
    public abstract class ReportTableRow : DataRow
    {
        protected ReportTableRow(DataRowBuilder builder)
            : base(builder)
        {
        }

        protected T Get<T>(string column)
        {
            return IsNull(column) ? default(T) : (T)this[column];
        }

        protected void Set(string column, object value)
        {
            this[column] = value ?? DBNull.Value;
        }
    }
}
