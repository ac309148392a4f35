/*
 * Defines the asset movement report's data set: one table whose columns are declared as name and
 * type pairs, and a typed row class whose properties read and write those columns by name. Callers
 * create a row with NewAssetMovementRow, fill its properties and then add it with
 * AddAssetMovementRow. A row that is never added stays detached and is not part of the table. Text
 * columns carry the asset's identity and classification, and double columns hold the opening,
 * close 1, close 2 and in-year capital figures.
 */
using System;
using System.Data;

namespace MyData.Core.CoreReporting.Data
{
    /// <summary>
    /// The asset movement report: per component of each asset, the opening values, the closing
    /// values at close 1 and close 2 and the in-year capital expenditure.
    /// </summary>
    public class AssetMovementDataSet : DataSet
    {
        public AssetMovementDataSet()
        {
            DataSetName = "AssetMovementDataSet";
            AssetMovement = new AssetMovementDataTable();
            Tables.Add(AssetMovement);
        }

        public AssetMovementDataTable AssetMovement { get; private set; }

        public class AssetMovementDataTable : ReportTable<AssetMovementRow>
        {
            /// <summary>
            /// The lambda gives the base table a way to build AssetMovementRow objects from a
            /// DataRowBuilder, and the cast in NewAssetMovementRow depends on it. Columns follow as
            /// name and type pairs: twelve text columns, then seven doubles from OpenRv to
            /// InYearCapex; their order fixes the table's column order.
            /// </summary>
            public AssetMovementDataTable()
                : base("AssetMovement", builder => new AssetMovementRow(builder),
                    "CategoryName", typeof(string), "ComponentName", typeof(string), "AssetId", typeof(string), "AssetName", typeof(string),
                    "AssetZone", typeof(string), "AssetClass", typeof(string), "FinancialClass", typeof(string), "FinancialSubClass", typeof(string),
                    "CostCode", typeof(string), "FarNumber", typeof(string), "RecognitionType", typeof(string), "JobNumber", typeof(string),
                    "OpenRv", typeof(double), "OpenWdv", typeof(double), "Close1RV", typeof(double), "Close1Wdv", typeof(double),
                    "Close2RV", typeof(double), "Close2Wdv", typeof(double), "InYearCapex", typeof(double))
            {
            }

            public void AddAssetMovementRow(AssetMovementRow row)
            {
                // Rows.Add attaches the filled row to this table. Adding the same row twice, or a
                // row created by another table, throws from the DataRowCollection.
                Rows.Add(row);
            }

            public AssetMovementRow NewAssetMovementRow()
            {
                // NewRow only creates a detached row with this table's schema; it is not in Rows
                // until it is passed to AddAssetMovementRow.
                return (AssetMovementRow)NewRow();
            }
        }

        public class AssetMovementRow : ReportTableRow
        {
            internal AssetMovementRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each property goes through Get and Set with the column name as a string. A name that
            /// differs from the one declared in the constructor is therefore not caught at compile
            /// time, only when the property is used.
            /// </summary>
            public string CategoryName { get { return Get<string>("CategoryName"); } set { Set("CategoryName", value); } }

            public string ComponentName { get { return Get<string>("ComponentName"); } set { Set("ComponentName", value); } }

            public string AssetId { get { return Get<string>("AssetId"); } set { Set("AssetId", value); } }

            public string AssetName { get { return Get<string>("AssetName"); } set { Set("AssetName", value); } }

            public string AssetZone { get { return Get<string>("AssetZone"); } set { Set("AssetZone", value); } }

            public string AssetClass { get { return Get<string>("AssetClass"); } set { Set("AssetClass", value); } }

            public string FinancialClass { get { return Get<string>("FinancialClass"); } set { Set("FinancialClass", value); } }

            public string FinancialSubClass { get { return Get<string>("FinancialSubClass"); } set { Set("FinancialSubClass", value); } }

            public string CostCode { get { return Get<string>("CostCode"); } set { Set("CostCode", value); } }

            public string FarNumber { get { return Get<string>("FarNumber"); } set { Set("FarNumber", value); } }

            public string RecognitionType { get { return Get<string>("RecognitionType"); } set { Set("RecognitionType", value); } }

            public string JobNumber { get { return Get<string>("JobNumber"); } set { Set("JobNumber", value); } }

            /// <summary>
            /// The double properties map onto the seven double columns. Their names keep each
            /// column's exact spelling and case, as with Close1RV beside Close1Wdv, because the
            /// lookup goes by that string.
            /// </summary>
            public double OpenRv { get { return Get<double>("OpenRv"); } set { Set("OpenRv", value); } }

            public double OpenWdv { get { return Get<double>("OpenWdv"); } set { Set("OpenWdv", value); } }

            public double Close1RV { get { return Get<double>("Close1RV"); } set { Set("Close1RV", value); } }

            public double Close1Wdv { get { return Get<double>("Close1Wdv"); } set { Set("Close1Wdv", value); } }

            public double Close2RV { get { return Get<double>("Close2RV"); } set { Set("Close2RV", value); } }

            public double Close2Wdv { get { return Get<double>("Close2Wdv"); } set { Set("Close2Wdv", value); } }

            public double InYearCapex { get { return Get<double>("InYearCapex"); } set { Set("InYearCapex", value); } }
        }
    }
}
