/*
 * Defines the data set for the NAMF ratio report: one table, named Report, with one text column
 * for the asset category and four double totals. Callers create a row with NewReportRow, set its
 * typed properties and add it with AddReportRow. The ratios themselves are not columns here, only
 * the figures they are formed from.
 */
using System;
using System.Data;

namespace MyData.Core.CoreReporting.Data
{
    /// <summary>
    /// The NAMF ratio report: one row per asset category with the category totals (closing
    /// replacement value, written down value, annual depreciation and depreciable amount) that the
    /// ratios are formed from.
    /// </summary>
    public class NamfRatioDataSet : DataSet
    {
        public NamfRatioDataSet()
        {
            DataSetName = "NamfRatioDataSet";
            Report = new ReportDataTable();
            Tables.Add(Report);
        }

        public ReportDataTable Report { get; private set; }

        public class ReportDataTable : ReportTable<ReportRow>
        {
            /// <summary>
            /// The lambda lets the base table create ReportRow objects; the four doubles follow
            /// AssetCategory in this order.
            /// </summary>
            public ReportDataTable()
                : base("Report", builder => new ReportRow(builder),
                    "AssetCategory", typeof(string), "ReplacementValue", typeof(double), "WrittenDownValue", typeof(double), "AnnualDepreciation", typeof(double),
                    "DepreciableAmount", typeof(double))
            {
            }

            public void AddReportRow(ReportRow row)
            {
                // Rows.Add attaches the filled row; a row already in a table cannot be added
                // again.
                Rows.Add(row);
            }

            public ReportRow NewReportRow()
            {
                // The cast relies on the factory passed to the base constructor building ReportRow
                // objects. The row stays detached until AddReportRow adds it.
                return (ReportRow)NewRow();
            }
        }

        public class ReportRow : ReportTableRow
        {
            internal ReportRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each property reads and writes its column through the name string, which must match
            /// the column name declared in the constructor.
            /// </summary>
            public string AssetCategory { get { return Get<string>("AssetCategory"); } set { Set("AssetCategory", value); } }

            public double ReplacementValue { get { return Get<double>("ReplacementValue"); } set { Set("ReplacementValue", value); } }

            public double WrittenDownValue { get { return Get<double>("WrittenDownValue"); } set { Set("WrittenDownValue", value); } }

            public double AnnualDepreciation { get { return Get<double>("AnnualDepreciation"); } set { Set("AnnualDepreciation", value); } }

            public double DepreciableAmount { get { return Get<double>("DepreciableAmount"); } set { Set("DepreciableAmount", value); } }
        }
    }
}
