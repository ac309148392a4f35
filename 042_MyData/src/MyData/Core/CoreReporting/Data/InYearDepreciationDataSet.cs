/*
 * Defines the data set for the in-year depreciation report: one table of twenty-two columns in
 * which each row holds one Value for one FinancialMonth of one component, with the month kept as
 * text. Rows are added in a single call through AddInYearDepreciationRow. The row class has no
 * properties, so values are read back by column name.
 */
using System;
using System.Data;

namespace MyData.Core.CoreReporting.Data
{
    /// <summary>
    /// The in-year depreciation report: the depreciation expense of each component of each asset,
    /// by month of the financial year.
    /// </summary>
    public class InYearDepreciationDataSet : DataSet
    {
        public InYearDepreciationDataSet()
        {
            DataSetName = "InYearDepreciationDataSet";
            // The table is exposed through the property _InYearDepreciation, while its own table
            // name is InYearDepreciation, and lookups through Tables use that table name.
            _InYearDepreciation = new InYearDepreciationDataTable();
            Tables.Add(_InYearDepreciation);
        }

        public InYearDepreciationDataTable _InYearDepreciation { get; private set; }

        public class InYearDepreciationDataTable : ReportTable<InYearDepreciationRow>
        {
            /// <summary>
            /// The column order set here is the order in which AddInYearDepreciationRow passes its
            /// values.
            /// </summary>
            public InYearDepreciationDataTable()
                : base("InYearDepreciation", builder => new InYearDepreciationRow(builder),
                    "CategoryName", typeof(string), "ComponentName", typeof(string), "AssetName", typeof(string), "AssetID", typeof(string),
                    "AssetZone", typeof(string), "AssetClass", typeof(string), "FinancialClass", typeof(string), "FinancialSubClass", typeof(string),
                    "CostCode", typeof(string), "FinancialMonth", typeof(string), "Value", typeof(double), "FarNumber", typeof(string),
                    "RecognitionType", typeof(string), "FAClass", typeof(string), "FASubClass", typeof(string), "ProjectCode", typeof(string),
                    "CostCentre", typeof(string), "DepreciationNumber", typeof(string), "AssetType", typeof(string), "AssetSubType", typeof(string),
                    "AssetSubClass", typeof(string), "JobNumber", typeof(string))
            {
            }

            public InYearDepreciationRow AddInYearDepreciationRow(string categoryName, string componentName, string assetName, string assetID, string assetZone, string assetClass, string financialClass, string financialSubClass, string costCode, string financialMonth, double @value, string farNumber, string recognitionType, string fAClass, string fASubClass, string projectCode, string costCentre, string depreciationNumber, string assetType, string assetSubType, string assetSubClass, string jobNumber)
            {
                // Arguments reach AddValues by position: financialMonth is the tenth and @value
                // the eleventh, matching FinancialMonth and Value in the column list. A change to
                // either list needs the same change in the other.
                return AddValues(categoryName, componentName, assetName, assetID, assetZone, assetClass, financialClass, financialSubClass, costCode, financialMonth, @value, farNumber, recognitionType, fAClass, fASubClass, projectCode, costCentre, depreciationNumber, assetType, assetSubType, assetSubClass, jobNumber);
            }
        }

        public class InYearDepreciationRow : ReportTableRow
        {
            internal InYearDepreciationRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
