/*
 * Defines a typed DataSet whose nested table has six fixed columns (an int key, four text columns
 * and a bool), keyed on uniqueID. The table's two overrides make every row it creates an
 * AssetInfoRow, so rows read from it can be cast and read through typed getters. The getters cast
 * the stored value directly, so a caller checks the matching Is...Null method before reading a
 * column that may hold DBNull.
 */
using System;
using System.Data;

namespace MyData.Components.AssociatedAssets.Helper
{
    /// <summary>
    /// The few columns of a category's asset table that name an associated asset (its ids, name,
    /// segment, zone and visibility). The table is named after the category before it is filled.
    /// </summary>
    public class AssetInfo : DataSet
    {
        public class AssetInfoDataTable : DataTable
        {
            public AssetInfoDataTable()
                : base("AssetInfo")
            {
                // The column is kept so it can become the primary key; that makes uniqueID unique
                // and non-null, so adding a second row with the same id fails with a
                // ConstraintException.
                var uniqueID = Columns.Add("uniqueID", typeof(int));
                Columns.Add("assetID", typeof(string));
                Columns.Add("assetName", typeof(string));
                Columns.Add("segmentID", typeof(string));
                Columns.Add("zone", typeof(string));
                Columns.Add("invisible", typeof(bool));
                PrimaryKey = new[] { uniqueID };
            }

            /// <summary>
            /// This override and NewRowFromBuilder must agree: together they make NewRow and table
            /// loads produce AssetInfoRow objects rather than plain DataRows.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(AssetInfoRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AssetInfoRow(builder);
            }
        }

        public class AssetInfoRow : DataRow
        {
            /// <summary>
            /// Rows are built only through the table's NewRowFromBuilder, never constructed
            /// directly.
            /// </summary>
            protected internal AssetInfoRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int uniqueID
            {
                // uniqueID has no Is...Null check because the primary key column cannot hold
                // DBNull.
                get { return (int)this["uniqueID"]; }
            }

            public string assetID
            {
                // A direct cast, so a DBNull cell throws InvalidCastException; call IsassetIDNull
                // first when the column may be empty.
                get { return (string)this["assetID"]; }
            }

            public string assetName
            {
                get { return (string)this["assetName"]; }
            }

            public string segmentID
            {
                get { return (string)this["segmentID"]; }
            }

            public string zone
            {
                get { return (string)this["zone"]; }
            }

            public bool invisible
            {
                // A DBNull here throws on the cast rather than reading as false.
                get { return (bool)this["invisible"]; }
            }

            public bool IsassetIDNull() { return IsNull("assetID"); }

            public bool IsassetNameNull() { return IsNull("assetName"); }

            public bool IssegmentIDNull() { return IsNull("segmentID"); }

            public bool IszoneNull() { return IsNull("zone"); }

            public bool IsinvisibleNull() { return IsNull("invisible"); }
        }
    }
}
