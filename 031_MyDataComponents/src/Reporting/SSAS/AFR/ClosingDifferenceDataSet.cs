/*
 * A typed DataSet holding one report table, whose columns are declared by name through
 * ReportDataTable. All of these columns hold text except Value, which holds a double. Rows are
 * added positionally with AddClosingDifferenceDataSetRow. Through NewRowFromBuilder, every row of
 * the table is a ClosingDifferenceDataSetRow, so rows can be enumerated with that type.
 */
using System.Data;

namespace MyData.Components.Reporting.SSAS.AFR
{
    /// <summary>
    /// The closing difference report's rows: per component of each asset, the values between the
    /// first and the second close of the year (indexation and the like).
    /// </summary>
    public class ClosingDifferenceDataSet : DataSet
    {
        public ClosingDifferenceDataSet()
        {
            DataSetName = "ClosingDifferenceDataSet";
            // The table is given the same name as the DataSet, and the _ClosingDifferenceDataSet
            // property exposes it under that name.
            _ClosingDifferenceDataSet = new ClosingDifferenceDataSetDataTable();
            Tables.Add(_ClosingDifferenceDataSet);
        }

        public ClosingDifferenceDataSetDataTable _ClosingDifferenceDataSet { get; private set; }

        public class ClosingDifferenceDataSetDataTable : ReportDataTable<ClosingDifferenceDataSetRow>
        {
            /// <summary>
            /// The order here sets each column's position, and the add method below fills columns
            /// by position; here AssetSubClass precedes AssetType, unlike the financial
            /// reconciliation table.
            /// </summary>
            public ClosingDifferenceDataSetDataTable()
                : base("ClosingDifferenceDataSet", "CategoryName", "ComponentName", "AssetName", "AssetId", "AssetZone",
                       "AssetClass", "FinancialClass", "FinancialSubClass", "CostCode", "ValueType", "ValueSubType",
                       "Value", "FarNumber", "RecognitionType", "FAClass", "FASubClass", "ProjectCode", "CostCentre",
                       "DepreciationNumber", "JobNumber", "AssetSubClass", "AssetType", "AssetSubType")
            {
            }

            public ClosingDifferenceDataSetRow AddClosingDifferenceDataSetRow(string categoryName, string componentName,
                string assetName, string assetId, string assetZone, string assetClass, string financialClass,
                string financialSubClass, string costCode, string valueType, string valueSubType, double value,
                string farNumber, string recognitionType, string faClass, string faSubClass, string projectCode,
                string costCentre, string depreciationNumber, string jobNumber, string assetSubClass, string assetType,
                string assetSubType)
            {
                // Rows.Add maps values to columns by position, so the arguments must keep the
                // column order above; the cast holds because the table builds its rows through
                // NewRowFromBuilder.
                return (ClosingDifferenceDataSetRow)Rows.Add(categoryName, componentName, assetName, assetId, assetZone,
                    assetClass, financialClass, financialSubClass, costCode, valueType, valueSubType, value, farNumber,
                    recognitionType, faClass, faSubClass, projectCode, costCentre, depreciationNumber, jobNumber,
                    assetSubClass, assetType, assetSubType);
            }

            /// <summary>
            /// Makes every row of this table, however it is created, the typed row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ClosingDifferenceDataSetRow(builder); }
        }

        public class ClosingDifferenceDataSetRow : ReportDataRow
        {
            /// <summary>
            /// The internal constructor means rows are built only by the table through a
            /// DataRowBuilder.
            /// </summary>
            internal ClosingDifferenceDataSetRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
