/*
 * Defines the data set for the inventory report: one table of twenty-three columns, one row per
 * asset, added in a single call through AddInventoryRow. Quantity, Area, Length and RV are
 * doubles, and every other column, OCI included, is text. Every row fills all three measure
 * columns, whichever one the asset's category actually uses.
 */
using System;
using System.Data;

namespace MyData.Core.CoreReporting.Data
{
    /// <summary>
    /// The inventory report: one row per asset with its place, classification, its measure
    /// (quantity, area or length, as MeasureData.xml names it for the category), replacement value
    /// and condition.
    /// </summary>
    public class InventoryReportDataSet : DataSet
    {
        public InventoryReportDataSet()
        {
            DataSetName = "InventoryReportDataSet";
            Inventory = new InventoryDataTable();
            Tables.Add(Inventory);
        }

        public InventoryDataTable Inventory { get; private set; }

        public class InventoryDataTable : ReportTable<InventoryRow>
        {
            /// <summary>
            /// Column name and type pairs; their order is the order of AddInventoryRow's
            /// parameters.
            /// </summary>
            public InventoryDataTable()
                : base("Inventory", builder => new InventoryRow(builder),
                    "CategoryName", typeof(string), "AssetID", typeof(string), "AssetName", typeof(string), "AssetZone", typeof(string),
                    "AssetClass", typeof(string), "AssetSubClass", typeof(string), "AssetType", typeof(string), "AssetSubType", typeof(string),
                    "FinancialClass", typeof(string), "FinancialSubClass", typeof(string), "ProjectCode", typeof(string), "RoadName", typeof(string),
                    "RoadType", typeof(string), "Locality", typeof(string), "Suburb", typeof(string), "Location", typeof(string),
                    "Comment", typeof(string), "SegmentName", typeof(string), "Quantity", typeof(double), "Area", typeof(double),
                    "Length", typeof(double), "RV", typeof(double), "OCI", typeof(string))
            {
            }

            public InventoryRow AddInventoryRow(string categoryName, string assetID, string assetName, string assetZone, string assetClass, string assetSubClass, string assetType, string assetSubType, string financialClass, string financialSubClass, string projectCode, string roadName, string roadType, string locality, string suburb, string location, string comment, string segmentName, double quantity, double area, double length, double rV, string oCI)
            {
                // Values reach AddValues in column order. quantity, area and length take positions
                // nineteen to twenty-one, so swapping two of these doubles still compiles but
                // stores a measure in the wrong column.
                return AddValues(categoryName, assetID, assetName, assetZone, assetClass, assetSubClass, assetType, assetSubType, financialClass, financialSubClass, projectCode, roadName, roadType, locality, suburb, location, comment, segmentName, quantity, area, length, rV, oCI);
            }
        }

        public class InventoryRow : ReportTableRow
        {
            internal InventoryRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
