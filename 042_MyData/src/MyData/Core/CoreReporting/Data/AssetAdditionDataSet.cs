/*
 * Defines a typed dataset with a single table, Addition, for the asset addition report. The table
 * passes its 32 columns to its ReportTable base as name and type pairs, along with a factory that
 * builds AdditionRow objects. The row class wraps each column in a property that reads and writes
 * by column name. Callers create a row with NewAdditionRow, fill its properties and add it with
 * AddAdditionRow.
 */
using System;
using System.Data;

namespace MyData.Core.CoreReporting.Data
{
    /// <summary>
    /// The asset addition report: one row per component acquired in the financial year, with its
    /// capital expenditure, work in progress, fair value, its addition and closing balances and the
    /// asset's classification and audit details.
    /// </summary>
    public class AssetAdditionDataSet : DataSet
    {
        /// <summary>
        /// The table is created and registered here, and its setter is private, so Addition is
        /// never null and always belongs to this dataset's Tables.
        /// </summary>
        public AssetAdditionDataSet()
        {
            DataSetName = "AssetAdditionDataSet";
            Addition = new AdditionDataTable();
            Tables.Add(Addition);
        }

        public AdditionDataTable Addition { get; private set; }

        public class AdditionDataTable : ReportTable<AdditionRow>
        {
            /// <summary>
            /// Arguments after the factory alternate column name and column type, and their order
            /// is the column order. Each property of AdditionRow looks its column up by this exact
            /// name.
            /// </summary>
            public AdditionDataTable()
                : base("Addition", builder => new AdditionRow(builder),
                    "AssetCategory", typeof(string), "AssetId", typeof(string), "AssetName", typeof(string), "AssetSegment", typeof(string),
                    "ComponentName", typeof(string), "Zone", typeof(string), "AcquisitionDate", typeof(DateTime), "RecognitionType", typeof(string),
                    "FARNo", typeof(string), "FAClass", typeof(string), "FASubclass", typeof(string), "FinancialClass", typeof(string),
                    "FinancialSubClass", typeof(string), "CostCode", typeof(string), "JobNumber", typeof(string), "DepreciationNumber", typeof(string),
                    "Control", typeof(string), "CostCentre", typeof(string), "ProjectCode", typeof(string), "AssetStatus", typeof(string),
                    "AuditChangeType", typeof(string), "AuditChangeReason", typeof(string), "AuditComments", typeof(string), "IsAfterClose1", typeof(bool),
                    "ComponentCAPEX", typeof(double), "ComponentWIP", typeof(double), "ComponentRefValue", typeof(double), "ReplacementValue", typeof(double),
                    "AccDep_Addition", typeof(double), "WDV_Addition", typeof(double), "AccDep_Closing", typeof(double), "WDV_Closing", typeof(double))
            {
            }

            /// <summary>
            /// The row must come from NewAdditionRow of this same table. DataRowCollection.Add
            /// throws ArgumentException for a row that belongs to another table or has already been
            /// added.
            /// </summary>
            public void AddAdditionRow(AdditionRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// The cast relies on the factory given to the base creating the rows. The new row
            /// stays detached until AddAdditionRow is called.
            /// </summary>
            public AdditionRow NewAdditionRow()
            {
                return (AdditionRow)NewRow();
            }
        }

        public class AdditionRow : ReportTableRow
        {
            /// <summary>
            /// Internal, so code outside the assembly obtains rows only through NewAdditionRow.
            /// </summary>
            internal AdditionRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each property passes its column name to Get and Set with the column's declared type.
            /// A rename must change the string here and in the table constructor together.
            /// </summary>
            public string AssetCategory { get { return Get<string>("AssetCategory"); } set { Set("AssetCategory", value); } }

            public string AssetId { get { return Get<string>("AssetId"); } set { Set("AssetId", value); } }

            public string AssetName { get { return Get<string>("AssetName"); } set { Set("AssetName", value); } }

            public string AssetSegment { get { return Get<string>("AssetSegment"); } set { Set("AssetSegment", value); } }

            public string ComponentName { get { return Get<string>("ComponentName"); } set { Set("ComponentName", value); } }

            public string Zone { get { return Get<string>("Zone"); } set { Set("Zone", value); } }

            /// <summary>
            /// AcquisitionDate is the only DateTime column. The other typed reads are string, bool
            /// for IsAfterClose1, and double for the eight amounts from ComponentCAPEX on.
            /// </summary>
            public DateTime AcquisitionDate { get { return Get<DateTime>("AcquisitionDate"); } set { Set("AcquisitionDate", value); } }

            public string RecognitionType { get { return Get<string>("RecognitionType"); } set { Set("RecognitionType", value); } }

            public string FARNo { get { return Get<string>("FARNo"); } set { Set("FARNo", value); } }

            public string FAClass { get { return Get<string>("FAClass"); } set { Set("FAClass", value); } }

            public string FASubclass { get { return Get<string>("FASubclass"); } set { Set("FASubclass", value); } }

            public string FinancialClass { get { return Get<string>("FinancialClass"); } set { Set("FinancialClass", value); } }

            public string FinancialSubClass { get { return Get<string>("FinancialSubClass"); } set { Set("FinancialSubClass", value); } }

            public string CostCode { get { return Get<string>("CostCode"); } set { Set("CostCode", value); } }

            public string JobNumber { get { return Get<string>("JobNumber"); } set { Set("JobNumber", value); } }

            public string DepreciationNumber { get { return Get<string>("DepreciationNumber"); } set { Set("DepreciationNumber", value); } }

            public string Control { get { return Get<string>("Control"); } set { Set("Control", value); } }

            public string CostCentre { get { return Get<string>("CostCentre"); } set { Set("CostCentre", value); } }

            public string ProjectCode { get { return Get<string>("ProjectCode"); } set { Set("ProjectCode", value); } }

            public string AssetStatus { get { return Get<string>("AssetStatus"); } set { Set("AssetStatus", value); } }

            public string AuditChangeType { get { return Get<string>("AuditChangeType"); } set { Set("AuditChangeType", value); } }

            public string AuditChangeReason { get { return Get<string>("AuditChangeReason"); } set { Set("AuditChangeReason", value); } }

            public string AuditComments { get { return Get<string>("AuditComments"); } set { Set("AuditComments", value); } }

            public bool IsAfterClose1 { get { return Get<bool>("IsAfterClose1"); } set { Set("IsAfterClose1", value); } }

            public double ComponentCAPEX { get { return Get<double>("ComponentCAPEX"); } set { Set("ComponentCAPEX", value); } }

            public double ComponentWIP { get { return Get<double>("ComponentWIP"); } set { Set("ComponentWIP", value); } }

            public double ComponentRefValue { get { return Get<double>("ComponentRefValue"); } set { Set("ComponentRefValue", value); } }

            public double ReplacementValue { get { return Get<double>("ReplacementValue"); } set { Set("ReplacementValue", value); } }

            public double AccDep_Addition { get { return Get<double>("AccDep_Addition"); } set { Set("AccDep_Addition", value); } }

            public double WDV_Addition { get { return Get<double>("WDV_Addition"); } set { Set("WDV_Addition", value); } }

            public double AccDep_Closing { get { return Get<double>("AccDep_Closing"); } set { Set("AccDep_Closing", value); } }

            /// <summary>
            /// WDV_Closing is the last column declared. A new column needs both an entry in the
            /// constructor list and a property here.
            /// </summary>
            public double WDV_Closing { get { return Get<double>("WDV_Closing"); } set { Set("WDV_Closing", value); } }
        }
    }
}
