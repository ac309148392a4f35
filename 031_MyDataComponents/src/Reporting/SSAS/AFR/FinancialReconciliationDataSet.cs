/*
 * A typed DataSet holding one report table, the financial reconciliation, which has an extra
 * ValueSubSubType column. ReportDataTable is shared with the closing difference report. It creates
 * the columns from a list of names, makes Value a double and every other column text, and exposes
 * accessors for the common columns. Through TypedTableBase and GetRowType, its rows can be
 * enumerated with the typed row class. ReportDataRow adds a null-aware read of ValueSubType.
 */
using System;
using System.Data;

namespace MyData.Components.Reporting.SSAS.AFR
{
    /// <summary>
    /// The asset financial reconciliation report's rows: one value of one component of one asset,
    /// by value type (replacement value, accumulated depreciation, written down value, other) and
    /// movement (opening balance, addition, disposal, ..., closing balance).
    /// </summary>
    public class FinancialReconciliationDataSet : DataSet
    {
        public FinancialReconciliationDataSet()
        {
            DataSetName = "FinancialReconciliationDataSet";
            FinancialReconciliation = new FinancialReconciliationDataTable();
            Tables.Add(FinancialReconciliation);
        }

        public FinancialReconciliationDataTable FinancialReconciliation { get; private set; }

        public class FinancialReconciliationDataTable : ReportDataTable<FinancialReconciliationRow>
        {
            /// <summary>
            /// The position of each name sets its column order; the last three are AssetType,
            /// AssetSubType and AssetSubClass, an order that differs from the closing difference
            /// table.
            /// </summary>
            public FinancialReconciliationDataTable()
                : base("FinancialReconciliation", "CategoryName", "ComponentName", "AssetName", "AssetId", "AssetZone",
                       "AssetClass", "FinancialClass", "FinancialSubClass", "CostCode", "ValueType", "ValueSubType",
                       "ValueSubSubType", "Value", "FarNumber", "RecognitionType", "FAClass", "FASubClass", "ProjectCode",
                       "CostCentre", "DepreciationNumber", "JobNumber", "AssetType", "AssetSubType", "AssetSubClass")
            {
            }

            /// <summary>
            /// Only this table has ValueSubSubType, so its accessor lives here rather than in the
            /// shared base.
            /// </summary>
            public DataColumn ValueSubSubTypeColumn { get { return Columns["ValueSubSubType"]; } }

            public FinancialReconciliationRow AddFinancialReconciliationRow(string categoryName, string componentName,
                string assetName, string assetId, string assetZone, string assetClass, string financialClass,
                string financialSubClass, string costCode, string valueType, string valueSubType, string valueSubSubType,
                double value, string farNumber, string recognitionType, string faClass, string faSubClass,
                string projectCode, string costCentre, string depreciationNumber, string jobNumber, string assetType,
                string assetSubType, string assetSubClass)
            {
                // Twenty-four values are mapped to columns by position, with value going into the
                // double Value column; a wrong argument order would put text under the wrong
                // heading with no error.
                return (FinancialReconciliationRow)Rows.Add(categoryName, componentName, assetName, assetId, assetZone,
                    assetClass, financialClass, financialSubClass, costCode, valueType, valueSubType, valueSubSubType,
                    value, farNumber, recognitionType, faClass, faSubClass, projectCode, costCentre, depreciationNumber,
                    jobNumber, assetType, assetSubType, assetSubClass);
            }

            /// <summary>
            /// Makes every row of this table the typed row, which is what makes the cast in the add
            /// method hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FinancialReconciliationRow(builder); }
        }

        public class FinancialReconciliationRow : ReportDataRow
        {
            internal FinancialReconciliationRow(DataRowBuilder builder) : base(builder) { }
        }
    }

    /// <summary>
    /// A report table: text columns but Value, a number; its rows are enumerable as TRow.
    /// </summary>
    public abstract class ReportDataTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
    {
        /// <summary>
        /// A column named exactly "Value" (case-sensitive) becomes a double column, and every other
        /// column a string. A repeated name throws DuplicateNameException from Columns.Add.
        /// </summary>
        protected ReportDataTable(string name, params string[] columns)
        {
            TableName = name;
            foreach (string column in columns)
            {
                Columns.Add(column, column == "Value" ? typeof(double) : typeof(string));
            }
        }

        /// <summary>
        /// Each accessor looks the column up by name on every call; on a table that lacks the
        /// column, the name indexer returns null.
        /// </summary>
        public DataColumn CategoryNameColumn { get { return Columns["CategoryName"]; } }
        public DataColumn ComponentNameColumn { get { return Columns["ComponentName"]; } }
        public DataColumn ValueTypeColumn { get { return Columns["ValueType"]; } }
        public DataColumn ValueSubTypeColumn { get { return Columns["ValueSubType"]; } }
        public DataColumn AssetNameColumn { get { return Columns["AssetName"]; } }
        public DataColumn AssetIdColumn { get { return Columns["AssetId"]; } }
        public DataColumn AssetZoneColumn { get { return Columns["AssetZone"]; } }
        public DataColumn AssetClassColumn { get { return Columns["AssetClass"]; } }
        public DataColumn AssetSubClassColumn { get { return Columns["AssetSubClass"]; } }
        public DataColumn AssetTypeColumn { get { return Columns["AssetType"]; } }
        public DataColumn AssetSubTypeColumn { get { return Columns["AssetSubType"]; } }
        public DataColumn FinancialClassColumn { get { return Columns["FinancialClass"]; } }
        public DataColumn FinancialSubClassColumn { get { return Columns["FinancialSubClass"]; } }
        public DataColumn FarNumberColumn { get { return Columns["FarNumber"]; } }
        public DataColumn CostCodeColumn { get { return Columns["CostCode"]; } }
        public DataColumn ValueColumn { get { return Columns["Value"]; } }
        public DataColumn FAClassColumn { get { return Columns["FAClass"]; } }
        public DataColumn FASubClassColumn { get { return Columns["FASubClass"]; } }
        public DataColumn ProjectCodeColumn { get { return Columns["ProjectCode"]; } }
        public DataColumn CostCentreColumn { get { return Columns["CostCentre"]; } }
        public DataColumn DepreciationNumberColumn { get { return Columns["DepreciationNumber"]; } }
        public DataColumn RecognitionTypeColumn { get { return Columns["RecognitionType"]; } }
        public DataColumn JobNumberColumn { get { return Columns["JobNumber"]; } }

        /// <summary>
        /// Tells the DataTable which row class it creates, so row arrays and enumeration use TRow.
        /// </summary>
        protected override Type GetRowType() { return typeof(TRow); }
    }

    /// <summary>
    /// A report row.
    /// </summary>
    public abstract class ReportDataRow : DataRow
    {
        protected ReportDataRow(DataRowBuilder builder) : base(builder) { }

        /// <summary>
        /// Returns null instead of failing on a DBNull cast when the cell is empty; a table without
        /// a ValueSubType column makes IsNull throw ArgumentException.
        /// </summary>
        public string ValueSubType { get { return IsNull("ValueSubType") ? null : (string)this["ValueSubType"]; } }
    }
}
