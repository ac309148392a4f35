/*
 * A typed DataSet of three tables, built by hand. ValuationPath rows number themselves, and a
 * relation ties Detail rows to them through ValuationPathID; the graph table stands alone with no
 * key or relation. Each table makes its own row class through NewRowFromBuilder, so rows taken
 * from it can be cast to the typed row. Movements must be added before their details, because a
 * detail carries its movement's ID.
 */
using System;
using System.Data;

namespace MyData.Components.ValuationPath
{
    /// <summary>
    /// One valuation component's valuation path over a financial year: the movements
    /// (ValuationPath: opening balance, additions, adjustments, depreciation expense, impairments,
    /// disposal, closing balances, in their sorted order), the dated entries behind each movement
    /// (Detail, child rows of their movement) and the points of the value graph
    /// (ValuationPathGraphSource: a value type's value at a date, ordered within the date).
    /// </summary>
    public class ValuationPathDataSet : DataSet
    {
        public ValuationPathDataSet()
        {
            DataSetName = "ValuationPathDataSet";
            // The tables are made and added before the relation, which needs both ValuationPath
            // and Detail in the set.
            ValuationPath = new ValuationPathDataTable();
            Detail = new DetailDataTable();
            ValuationPathGraphSource = new ValuationPathGraphSourceDataTable();
            Tables.Add(ValuationPath);
            Tables.Add(Detail);
            Tables.Add(ValuationPathGraphSource);
            // Adding the relation also creates a foreign-key constraint on Detail.ValuationPathID.
            // A Detail row must point at an existing movement, and deleting a movement by default
            // deletes its details too.
            Relations.Add("ValuationPath_Detail", ValuationPath.Columns["ID"], Detail.Columns["ValuationPathID"]);
        }

        public ValuationPathDataTable ValuationPath { get; private set; }

        public DetailDataTable Detail { get; private set; }

        public ValuationPathGraphSourceDataTable ValuationPathGraphSource { get; private set; }

        public class ValuationPathDataTable : TypedTableBase<ValuationPathRow>
        {
            public ValuationPathDataTable()
            {
                TableName = "ValuationPath";
                // IDs are given as rows are made: the first movement gets 1, the second 2.
                Columns.Add(new DataColumn("ID", typeof(int)) { AutoIncrement = true, AutoIncrementSeed = 1 });
                Columns.Add("ValueType", typeof(string));
                Columns.Add("ReplacementValue", typeof(double));
                Columns.Add("WrittenDownValue", typeof(double));
                Columns.Add("AccummulatedDepreciation", typeof(double));
                Columns.Add("SortedIndex", typeof(int));
                // ID is the key the Detail relation refers to.
                PrimaryKey = new[] { Columns["ID"] };
            }

            public ValuationPathRow NewValuationPathRow()
            {
                // The cast holds because NewRowFromBuilder below makes every new row a
                // ValuationPathRow.
                return (ValuationPathRow)NewRow();
            }

            public void AddValuationPathRow(ValuationPathRow row)
            {
                // The row must come from this table's NewValuationPathRow; a row belonging to
                // another table is refused by Rows.Add.
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Called by DataTable for every new row, including those made by Rows.Add with
                // values, so every row here is a ValuationPathRow.
                return new ValuationPathRow(builder);
            }

            protected override Type GetRowType()
            {
                // Tells DataTable which class to use when it builds arrays of this table's rows.
                return typeof(ValuationPathRow);
            }
        }

        public class ValuationPathRow : DataRow
        {
            internal ValuationPathRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Getters cast the stored value, so reading an unset (DBNull) column throws
            /// InvalidCastException; set every value before reading it.
            /// </summary>
            public string ValueType { get { return (string)this["ValueType"]; } set { this["ValueType"] = value; } }

            public double ReplacementValue { get { return (double)this["ReplacementValue"]; } set { this["ReplacementValue"] = value; } }

            public double WrittenDownValue { get { return (double)this["WrittenDownValue"]; } set { this["WrittenDownValue"] = value; } }

            public double AccummulatedDepreciation { get { return (double)this["AccummulatedDepreciation"]; } set { this["AccummulatedDepreciation"] = value; } }

            /// <summary>
            /// The movement's place in the path's order; the table itself keeps insertion order.
            /// </summary>
            public int SortedIndex { get { return (int)this["SortedIndex"]; } set { this["SortedIndex"] = value; } }
        }

        public class DetailDataTable : TypedTableBase<DetailRow>
        {
            public DetailDataTable()
            {
                TableName = "Detail";
                // There is no key: a movement may have any number of details, even several on one
                // date.
                Columns.Add("Date", typeof(DateTime));
                Columns.Add("ValuationPathID", typeof(int));
                Columns.Add("ReplacementValue", typeof(double));
                Columns.Add("WrittenDownValue", typeof(double));
                Columns.Add("AccummulatedDepreciation", typeof(double));
                Columns.Add("ValueSubType", typeof(string));
                Columns.Add("TimeStamp", typeof(DateTime));
            }

            /// <summary>
            /// Adds a dated entry of the movement row (values that do not apply are NaN).
            /// </summary>
            public DetailRow AddDetailRow(DateTime date, ValuationPathRow valuationPath, double replacementValue, double writtenDownValue,
                double accummulatedDepreciation, string valueSubType, DateTime timeStamp)
            {
                // Values go in column order: Date, ValuationPathID, the three values,
                // ValueSubType, TimeStamp. The movement must already be in ValuationPath, or the
                // foreign-key constraint throws.
                return (DetailRow)Rows.Add(date, valuationPath["ID"], replacementValue, writtenDownValue, accummulatedDepreciation, valueSubType, timeStamp);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DetailRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DetailRow);
            }
        }

        public class DetailRow : DataRow
        {
            /// <summary>
            /// Has no typed accessors; detail values are read by column name.
            /// </summary>
            internal DetailRow(DataRowBuilder builder) : base(builder) { }
        }

        public class ValuationPathGraphSourceDataTable : TypedTableBase<ValuationPathGraphSourceRow>
        {
            public ValuationPathGraphSourceDataTable()
            {
                // The table does not sort. Sorting by Date, then SortOrder, gives the drawing
                // order.
                TableName = "ValuationPathGraphSource";
                Columns.Add("Date", typeof(DateTime));
                Columns.Add("Value", typeof(double));
                Columns.Add("ValueType", typeof(string));
                Columns.Add("ValueSubType", typeof(string));
                Columns.Add("SortOrder", typeof(int));
            }

            /// <summary>
            /// Adds a graph point; points of one date are drawn in their sort order (the value
            /// before a change, a treatment, the value after it).
            /// </summary>
            public ValuationPathGraphSourceRow AddValuationPathGraphSourceRow(DateTime date, double value, string valueType, string valueSubType, int sortOrder)
            {
                // Values go in column order: Date, Value, ValueType, ValueSubType, SortOrder.
                // Nothing ties a point to a movement row.
                return (ValuationPathGraphSourceRow)Rows.Add(date, value, valueType, valueSubType, sortOrder);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ValuationPathGraphSourceRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ValuationPathGraphSourceRow);
            }
        }

        public class ValuationPathGraphSourceRow : DataRow
        {
            /// <summary>
            /// Has no typed accessors; graph values are read by column name.
            /// </summary>
            internal ValuationPathGraphSourceRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
