/*
 * Defines the typed DataSet behind the capital works register: a single Treatments table of
 * thirty-three columns, and a row class that exposes most of them as typed properties. Callers get
 * a detached row from NewTreatmentsRow, fill its properties and then add it with AddTreatmentsRow.
 * A row is not part of the table until that second call. The constructor creates the table and
 * registers it in Tables under the name Treatments.
 */
using System;
using System.Data;

namespace MyData.Core.CoreReporting.Data
{
    /// <summary>
    /// The capital works register: one row per treatment of an asset with its programme, costs and
    /// the asset's classification.
    /// </summary>
    public class TreatmentReportDataSet : DataSet
    {
        public TreatmentReportDataSet()
        {
            DataSetName = "TreatmentReportDataSet";
            Treatments = new TreatmentsDataTable();
            Tables.Add(Treatments);
        }

        public TreatmentsDataTable Treatments { get; private set; }

        public class TreatmentsDataTable : ReportTable<TreatmentsRow>
        {
            /// <summary>
            /// Each column is a name followed by its type. The properties in TreatmentsRow look
            /// columns up by these exact strings, so a name changed here must also change in the
            /// matching property; DepreciationNmber, for example, is spelled the same way in both
            /// places.
            /// </summary>
            public TreatmentsDataTable()
                : base("Treatments", builder => new TreatmentsRow(builder),
                    "TreatmentID", typeof(string), "AssetID", typeof(string), "AssetCategory", typeof(string), "ProgramName", typeof(string),
                    "ProgramCode", typeof(string), "TreatmentName", typeof(string), "TreatmentType", typeof(string), "TreatmentJobNo", typeof(string),
                    "TreatmentDate", typeof(DateTime), "TreatmentCost", typeof(double), "ActualQuantity", typeof(double), "StandardRate", typeof(double),
                    "CostAdjustment", typeof(double), "ActualRenewalCost", typeof(double), "ActualUpgradeCost", typeof(double), "LOSCost", typeof(double),
                    "ExpansionCost", typeof(double), "AssetName", typeof(string), "AssetSegment", typeof(string), "AssetZone", typeof(string),
                    "AssetClass", typeof(string), "FinancialClass", typeof(string), "FinancialSubClass", typeof(string), "ProjectCode", typeof(string),
                    "CostCentre", typeof(string), "DepreciationNmber", typeof(string), "JobNumber", typeof(string), "AssetType", typeof(string),
                    "AssetSubType", typeof(string), "AssetSubClass", typeof(string), "GLNumber", typeof(string), "FARNumber", typeof(string),
                    "FAClass", typeof(string), "FASubClass", typeof(string), "RecognitionType", typeof(string))
            {
            }

            /// <summary>
            /// DataRowCollection.Add rejects a row that belongs to another table or is already in
            /// this one, so each row from NewTreatmentsRow can be added only once.
            /// </summary>
            public void AddTreatmentsRow(TreatmentsRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Returns a new row with this table's schema that is not yet in Rows. The cast depends
            /// on the factory passed to the base constructor building TreatmentsRow instances.
            /// </summary>
            public TreatmentsRow NewTreatmentsRow()
            {
                return (TreatmentsRow)NewRow();
            }
        }

        public class TreatmentsRow : ReportTableRow
        {
            /// <summary>
            /// Internal, so code outside this assembly gets rows only through NewTreatmentsRow.
            /// </summary>
            internal TreatmentsRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each property reads and writes the column of the same name using that column's
            /// declared type. StandardRate has no property and is reached through the indexer.
            /// </summary>
            public string TreatmentID { get { return Get<string>("TreatmentID"); } set { Set("TreatmentID", value); } }

            public string AssetID { get { return Get<string>("AssetID"); } set { Set("AssetID", value); } }

            public string AssetCategory { get { return Get<string>("AssetCategory"); } set { Set("AssetCategory", value); } }

            public string ProgramName { get { return Get<string>("ProgramName"); } set { Set("ProgramName", value); } }

            public string ProgramCode { get { return Get<string>("ProgramCode"); } set { Set("ProgramCode", value); } }

            public string TreatmentName { get { return Get<string>("TreatmentName"); } set { Set("TreatmentName", value); } }

            public string TreatmentType { get { return Get<string>("TreatmentType"); } set { Set("TreatmentType", value); } }

            public string TreatmentJobNo { get { return Get<string>("TreatmentJobNo"); } set { Set("TreatmentJobNo", value); } }

            public DateTime TreatmentDate { get { return Get<DateTime>("TreatmentDate"); } set { Set("TreatmentDate", value); } }

            /// <summary>
            /// The cost columns are independent doubles: nothing in this class derives
            /// TreatmentCost from the other cost columns, so the caller must set each one.
            /// </summary>
            public double TreatmentCost { get { return Get<double>("TreatmentCost"); } set { Set("TreatmentCost", value); } }

            public double ActualQuantity { get { return Get<double>("ActualQuantity"); } set { Set("ActualQuantity", value); } }

            public double CostAdjustment { get { return Get<double>("CostAdjustment"); } set { Set("CostAdjustment", value); } }

            public double ActualRenewalCost { get { return Get<double>("ActualRenewalCost"); } set { Set("ActualRenewalCost", value); } }

            public double ActualUpgradeCost { get { return Get<double>("ActualUpgradeCost"); } set { Set("ActualUpgradeCost", value); } }

            public double LOSCost { get { return Get<double>("LOSCost"); } set { Set("LOSCost", value); } }

            public double ExpansionCost { get { return Get<double>("ExpansionCost"); } set { Set("ExpansionCost", value); } }

            public string AssetName { get { return Get<string>("AssetName"); } set { Set("AssetName", value); } }

            public string AssetSegment { get { return Get<string>("AssetSegment"); } set { Set("AssetSegment", value); } }

            public string AssetZone { get { return Get<string>("AssetZone"); } set { Set("AssetZone", value); } }

            public string AssetClass { get { return Get<string>("AssetClass"); } set { Set("AssetClass", value); } }

            public string FinancialClass { get { return Get<string>("FinancialClass"); } set { Set("FinancialClass", value); } }

            public string FinancialSubClass { get { return Get<string>("FinancialSubClass"); } set { Set("FinancialSubClass", value); } }

            public string ProjectCode { get { return Get<string>("ProjectCode"); } set { Set("ProjectCode", value); } }

            public string CostCentre { get { return Get<string>("CostCentre"); } set { Set("CostCentre", value); } }

            /// <summary>
            /// The property name and its column string must stay identical to the column declared
            /// in the table constructor.
            /// </summary>
            public string DepreciationNmber { get { return Get<string>("DepreciationNmber"); } set { Set("DepreciationNmber", value); } }

            public string JobNumber { get { return Get<string>("JobNumber"); } set { Set("JobNumber", value); } }

            public string AssetType { get { return Get<string>("AssetType"); } set { Set("AssetType", value); } }

            public string AssetSubType { get { return Get<string>("AssetSubType"); } set { Set("AssetSubType", value); } }

            public string AssetSubClass { get { return Get<string>("AssetSubClass"); } set { Set("AssetSubClass", value); } }

            public string GLNumber { get { return Get<string>("GLNumber"); } set { Set("GLNumber", value); } }

            /// <summary>
            /// FARNumber, FAClass and FASubClass are separate columns from GLNumber, AssetClass and
            /// AssetSubClass, so filling one set leaves the other empty.
            /// </summary>
            public string FARNumber { get { return Get<string>("FARNumber"); } set { Set("FARNumber", value); } }

            public string FAClass { get { return Get<string>("FAClass"); } set { Set("FAClass", value); } }

            public string FASubClass { get { return Get<string>("FASubClass"); } set { Set("FASubClass", value); } }

            public string RecognitionType { get { return Get<string>("RecognitionType"); } set { Set("RecognitionType", value); } }
        }
    }
}
