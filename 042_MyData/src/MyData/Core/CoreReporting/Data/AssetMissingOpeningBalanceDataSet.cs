/*
 * Holds one report table of three text columns (category name, asset ID, component name) inside
 * its own data set. The constructor builds the table and registers it. Rows are added only through
 * AddAssetMissingOpeningBalanceRow, which passes the three values on by position.
 */
using System;
using System.Data;

namespace MyData.Core.CoreReporting.Data
{
    /// <summary>
    /// The assets whose components need an opening balance for the financial year and have none:
    /// one row per such component.
    /// </summary>
    public class AssetMissingOpeningBalanceDataSet : DataSet
    {
        public AssetMissingOpeningBalanceDataSet()
        {
            DataSetName = "AssetMissingOpeningBalanceDataSet";
            // The property is assigned before Tables.Add so that it and the set's table collection
            // refer to the same table instance.
            AssetMissingOpeningBalance = new AssetMissingOpeningBalanceDataTable();
            Tables.Add(AssetMissingOpeningBalance);
        }

        public AssetMissingOpeningBalanceDataTable AssetMissingOpeningBalance { get; private set; }

        public class AssetMissingOpeningBalanceDataTable : ReportTable<AssetMissingOpeningBalanceRow>
        {
            public AssetMissingOpeningBalanceDataTable()
                : base("AssetMissingOpeningBalance", builder => new AssetMissingOpeningBalanceRow(builder),
                    "CategoryName", typeof(string), "AssetID", typeof(string), "ComponentName", typeof(string))
            {
            }

            public AssetMissingOpeningBalanceRow AddAssetMissingOpeningBalanceRow(string categoryName, string assetID, string componentName)
            {
                // AddValues gets no column names, so the arguments line up with CategoryName,
                // AssetID and ComponentName only by their position; adding or reordering a column
                // means changing this call in step.
                return AddValues(categoryName, assetID, componentName);
            }
        }

        public class AssetMissingOpeningBalanceRow : ReportTableRow
        {
            internal AssetMissingOpeningBalanceRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
