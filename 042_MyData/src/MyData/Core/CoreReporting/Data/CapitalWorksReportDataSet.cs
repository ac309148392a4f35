/*
 * Defines the data set for the at-cost capital works report: one table of thirty-three columns and
 * a typed row class whose properties read and write those columns by name. Rows are built with
 * NewCapitalWorksRow, filled through the properties and only then attached with
 * AddCapitalWorksRow. Most columns are text. TreatmentDate is a DateTime and Value is the only
 * double, so each row carries a single figure, labelled by its ValueType and ValueSubType,
 * together with the asset, treatment and classification fields that describe it.
 */
using System;
using System.Data;

namespace MyData.Core.CoreReporting.Data
{
    /// <summary>
    /// The at-cost (in-year capital works) report: the values of each treatment of each asset by
    /// value type and movement.
    /// </summary>
    public class CapitalWorksReportDataSet : DataSet
    {
        public CapitalWorksReportDataSet()
        {
            DataSetName = "CapitalWorksReportDataSet";
            CapitalWorks = new CapitalWorksDataTable();
            Tables.Add(CapitalWorks);
        }

        public CapitalWorksDataTable CapitalWorks { get; private set; }

        public class CapitalWorksDataTable : ReportTable<CapitalWorksRow>
        {
            /// <summary>
            /// The factory lambda lets the table create CapitalWorksRow objects, which the cast in
            /// NewCapitalWorksRow relies on. The remaining arguments are column name and type
            /// pairs, and their order fixes the column order of the table.
            /// </summary>
            public CapitalWorksDataTable()
                : base("CapitalWorks", builder => new CapitalWorksRow(builder),
                    "AssetID", typeof(string), "AssetCategory", typeof(string), "ComponentName", typeof(string), "ProgramName", typeof(string),
                    "ProgramCode", typeof(string), "Comments", typeof(string), "TreatmentID", typeof(string), "TreatmentName", typeof(string),
                    "TreatmentType", typeof(string), "TreatmentDate", typeof(DateTime), "TreatmentJobNo", typeof(string), "OperationType", typeof(string),
                    "ValueType", typeof(string), "ValueSubType", typeof(string), "Value", typeof(double), "AssetName", typeof(string),
                    "AssetSegment", typeof(string), "AssetZone", typeof(string), "AssetClass", typeof(string), "FinancialClass", typeof(string),
                    "FinancialSubClass", typeof(string), "ProjectCode", typeof(string), "CostCentre", typeof(string), "DepreciationNmber", typeof(string),
                    "JobNumber", typeof(string), "AssetType", typeof(string), "AssetSubType", typeof(string), "AssetSubClass", typeof(string),
                    "GLNumber", typeof(string), "FARNumber", typeof(string), "FAClass", typeof(string), "FASubClass", typeof(string),
                    "RecognitionType", typeof(string))
            {
            }

            public void AddCapitalWorksRow(CapitalWorksRow row)
            {
                // Rows.Add attaches the row to this table. A row already in the table, or one made
                // by another table, makes the DataRowCollection throw.
                Rows.Add(row);
            }

            public CapitalWorksRow NewCapitalWorksRow()
            {
                // The row returned here is detached and has this table's columns. Its properties
                // can be set freely before AddCapitalWorksRow puts it into Rows.
                return (CapitalWorksRow)NewRow();
            }
        }

        public class CapitalWorksRow : ReportTableRow
        {
            internal CapitalWorksRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Every property below reads and writes its column through a name string, which has to
            /// match the name declared in the constructor character for character.
            /// </summary>
            public string AssetID { get { return Get<string>("AssetID"); } set { Set("AssetID", value); } }

            public string AssetCategory { get { return Get<string>("AssetCategory"); } set { Set("AssetCategory", value); } }

            public string ComponentName { get { return Get<string>("ComponentName"); } set { Set("ComponentName", value); } }

            public string ProgramName { get { return Get<string>("ProgramName"); } set { Set("ProgramName", value); } }

            public string ProgramCode { get { return Get<string>("ProgramCode"); } set { Set("ProgramCode", value); } }

            public string Comments { get { return Get<string>("Comments"); } set { Set("Comments", value); } }

            public string TreatmentID { get { return Get<string>("TreatmentID"); } set { Set("TreatmentID", value); } }

            public string TreatmentName { get { return Get<string>("TreatmentName"); } set { Set("TreatmentName", value); } }

            public string TreatmentType { get { return Get<string>("TreatmentType"); } set { Set("TreatmentType", value); } }

            /// <summary>
            /// TreatmentDate is the only DateTime column. Set stores the value into a column of
            /// that type, and Get reads it back as DateTime.
            /// </summary>
            public DateTime TreatmentDate { get { return Get<DateTime>("TreatmentDate"); } set { Set("TreatmentDate", value); } }

            public string TreatmentJobNo { get { return Get<string>("TreatmentJobNo"); } set { Set("TreatmentJobNo", value); } }

            public string ValueType { get { return Get<string>("ValueType"); } set { Set("ValueType", value); } }

            public string ValueSubType { get { return Get<string>("ValueSubType"); } set { Set("ValueSubType", value); } }

            /// <summary>
            /// Value is the row's single double column. A treatment with several kinds of value
            /// therefore needs one row per value, each with its own ValueType and ValueSubType.
            /// </summary>
            public double Value { get { return Get<double>("Value"); } set { Set("Value", value); } }

            public string AssetName { get { return Get<string>("AssetName"); } set { Set("AssetName", value); } }

            public string AssetSegment { get { return Get<string>("AssetSegment"); } set { Set("AssetSegment", value); } }

            public string AssetZone { get { return Get<string>("AssetZone"); } set { Set("AssetZone", value); } }

            public string AssetClass { get { return Get<string>("AssetClass"); } set { Set("AssetClass", value); } }

            public string FinancialClass { get { return Get<string>("FinancialClass"); } set { Set("FinancialClass", value); } }

            public string FinancialSubClass { get { return Get<string>("FinancialSubClass"); } set { Set("FinancialSubClass", value); } }

            public string ProjectCode { get { return Get<string>("ProjectCode"); } set { Set("ProjectCode", value); } }

            public string CostCentre { get { return Get<string>("CostCentre"); } set { Set("CostCentre", value); } }

            /// <summary>
            /// The property and the column string both use the spelling DepreciationNmber, and they
            /// must stay identical for Get and Set to find the column.
            /// </summary>
            public string DepreciationNmber { get { return Get<string>("DepreciationNmber"); } set { Set("DepreciationNmber", value); } }

            public string JobNumber { get { return Get<string>("JobNumber"); } set { Set("JobNumber", value); } }

            public string AssetType { get { return Get<string>("AssetType"); } set { Set("AssetType", value); } }

            public string AssetSubType { get { return Get<string>("AssetSubType"); } set { Set("AssetSubType", value); } }

            public string AssetSubClass { get { return Get<string>("AssetSubClass"); } set { Set("AssetSubClass", value); } }

            public string GLNumber { get { return Get<string>("GLNumber"); } set { Set("GLNumber", value); } }

            public string FARNumber { get { return Get<string>("FARNumber"); } set { Set("FARNumber", value); } }

            public string FAClass { get { return Get<string>("FAClass"); } set { Set("FAClass", value); } }

            public string FASubClass { get { return Get<string>("FASubClass"); } set { Set("FASubClass", value); } }

            /// <summary>
            /// The last text column, read and written by name like the others.
            /// </summary>
            public string RecognitionType { get { return Get<string>("RecognitionType"); } set { Set("RecognitionType", value); } }
        }
    }
}
