/*
 * Defines the data set for the impairment report: one table of sixteen columns, fifteen text and
 * one double Value, whose rows are added in a single call through AddImpairmentRow. The row class
 * has no properties of its own, so values are read back by column name.
 */
using System;
using System.Data;

namespace MyData.Core.CoreReporting.Data
{
    /// <summary>
    /// The impairment report: per component of each impaired asset, the change the impairment made
    /// to its written down value.
    /// </summary>
    public class ImpairmentReportDataSet : DataSet
    {
        public ImpairmentReportDataSet()
        {
            DataSetName = "ImpairmentReportDataSet";
            Impairment = new ImpairmentDataTable();
            Tables.Add(Impairment);
        }

        public ImpairmentDataTable Impairment { get; private set; }

        public class ImpairmentDataTable : ReportTable<ImpairmentRow>
        {
            /// <summary>
            /// Columns are name and type pairs, and their order is the order in which
            /// AddImpairmentRow must pass its values.
            /// </summary>
            public ImpairmentDataTable()
                : base("Impairment", builder => new ImpairmentRow(builder),
                    "CategoryName", typeof(string), "ComponentName", typeof(string), "AssetName", typeof(string), "AssetID", typeof(string),
                    "AssetZone", typeof(string), "AssetClass", typeof(string), "FinancialClass", typeof(string), "FinancialSubClass", typeof(string),
                    "CostCode", typeof(string), "Value", typeof(double), "FarNumber", typeof(string), "FAClass", typeof(string),
                    "FASubClass", typeof(string), "ProjectCode", typeof(string), "CostCentre", typeof(string), "DepreciationNumber", typeof(string))
            {
            }

            public ImpairmentRow AddImpairmentRow(string categoryName, string componentName, string assetName, string assetID, string assetZone, string assetClass, string financialClass, string financialSubClass, string costCode, double @value, string farNumber, string fAClass, string fASubClass, string projectCode, string costCentre, string depreciationNumber)
            {
                // Arguments go to AddValues by position, so @value must stay the tenth argument,
                // the position of the Value column. Among the neighbouring text arguments a swap
                // compiles and only shows in the report.
                return AddValues(categoryName, componentName, assetName, assetID, assetZone, assetClass, financialClass, financialSubClass, costCode, @value, farNumber, fAClass, fASubClass, projectCode, costCentre, depreciationNumber);
            }
        }

        public class ImpairmentRow : ReportTableRow
        {
            internal ImpairmentRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
