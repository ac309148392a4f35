/*
 * Defines the data set for the risk register: a parent table of assets keyed by category and asset
 * ID, and a child table of risks, tied by a data relation over those two columns. Because the
 * relation brings its constraints, an asset row must be in AssetDetail before any risk that names
 * it is added to RiskDetail. FindByAssetCategoryAssetId looks up an existing asset before a new
 * one is added. A risk row reaches its asset through AssetDetailRowParent, which finds the
 * relation by its name.
 */
using System;
using System.Data;

namespace MyData.Core.CoreReporting.Data
{
    /// <summary>
    /// The risk register: the assets that have risks (AssetDetail, one row per category and asset
    /// ID) and their risks (RiskDetail, child rows of their asset).
    /// </summary>
    public class RiskRegisterReportDataSet : DataSet
    {
        public RiskRegisterReportDataSet()
        {
            DataSetName = "RiskRegisterReportDataSet";
            AssetDetail = new AssetDetailDataTable();
            RiskDetail = new RiskDetailDataTable();
            Tables.Add(AssetDetail);
            Tables.Add(RiskDetail);
            // Both tables must already be in Tables here, because a relation can only join tables
            // of the same DataSet. Created this way the relation adds a foreign key on RiskDetail,
            // so a risk whose AssetCategory and AssetId match no asset row fails when added, and
            // deleting an asset row by default also deletes its risks.
            Relations.Add("AssetDetail_RiskDetail",
                new[] { AssetDetail.Columns["AssetCategory"], AssetDetail.Columns["AssetId"] },
                new[] { RiskDetail.Columns["AssetCategory"], RiskDetail.Columns["AssetId"] });
        }

        public AssetDetailDataTable AssetDetail { get; private set; }

        public RiskDetailDataTable RiskDetail { get; private set; }

        public class AssetDetailDataTable : ReportTable<AssetDetailRow>
        {
            public AssetDetailDataTable()
                : base("AssetDetail", builder => new AssetDetailRow(builder),
                    "AssetCategory", typeof(string), "AssetId", typeof(string), "AssetName", typeof(string),
                    "AssetSegment", typeof(string), "AssetHierarchy", typeof(string))
            {
                // The composite key makes the pair (AssetCategory, AssetId) unique and non-null,
                // and it is what Rows.Find searches. For example, adding a second row for category
                // A and ID 7 while one exists throws a ConstraintException.
                PrimaryKey = new[] { Columns["AssetCategory"], Columns["AssetId"] };
            }

            public AssetDetailRow FindByAssetCategoryAssetId(string assetCategory, string assetId)
            {
                // Find takes the key values in PrimaryKey order, category first, and returns null
                // when no row has them, so a null result means the asset still has to be created
                // and added.
                return (AssetDetailRow)Rows.Find(new object[] { assetCategory, assetId });
            }

            public AssetDetailRow NewAssetDetailRow()
            {
                return (AssetDetailRow)NewRow();
            }

            public void AddAssetDetailRow(AssetDetailRow row)
            {
                // The row is checked against the primary key here, so a duplicate category and ID
                // fails at this call rather than at NewAssetDetailRow.
                Rows.Add(row);
            }
        }

        public class AssetDetailRow : ReportTableRow
        {
            internal AssetDetailRow(DataRowBuilder builder) : base(builder) { }

            public string AssetCategory { get { return Get<string>("AssetCategory"); } set { Set("AssetCategory", value); } }

            public string AssetId { get { return Get<string>("AssetId"); } set { Set("AssetId", value); } }

            public string AssetName { get { return Get<string>("AssetName"); } set { Set("AssetName", value); } }

            public string AssetSegment { get { return Get<string>("AssetSegment"); } set { Set("AssetSegment", value); } }

            public string AssetHierarchy { get { return Get<string>("AssetHierarchy"); } set { Set("AssetHierarchy", value); } }
        }

        public class RiskDetailDataTable : ReportTable<RiskDetailRow>
        {
            /// <summary>
            /// No primary key is set here, unlike AssetDetail's; risk rows are tied to assets only
            /// through their AssetCategory and AssetId columns.
            /// </summary>
            public RiskDetailDataTable()
                : base("RiskDetail", builder => new RiskDetailRow(builder),
                    "AssetCategory", typeof(string), "AssetId", typeof(string), "RiskId", typeof(string), "RiskName", typeof(string),
                    "RiskItem", typeof(string), "AssignedTo", typeof(string), "RiskDate", typeof(DateTime), "RiskStatus", typeof(string),
                    "RiskLikelihood", typeof(string), "RiskConsequence", typeof(string), "RiskScore", typeof(string))
            {
            }

            public RiskDetailRow NewRiskDetailRow()
            {
                return (RiskDetailRow)NewRow();
            }

            public void AddRiskDetailRow(RiskDetailRow row)
            {
                // The foreign key is checked at this point: the asset with this row's category and
                // ID must already be in AssetDetail. A row with a null AssetCategory or AssetId is
                // not checked against AssetDetail.
                Rows.Add(row);
            }
        }

        public class RiskDetailRow : ReportTableRow
        {
            internal RiskDetailRow(DataRowBuilder builder) : base(builder) { }

            public string AssetCategory { get { return Get<string>("AssetCategory"); } set { Set("AssetCategory", value); } }

            public string AssetId { get { return Get<string>("AssetId"); } set { Set("AssetId", value); } }

            public string RiskId { get { return Get<string>("RiskId"); } set { Set("RiskId", value); } }

            public string RiskName { get { return Get<string>("RiskName"); } set { Set("RiskName", value); } }

            public string RiskItem { get { return Get<string>("RiskItem"); } set { Set("RiskItem", value); } }

            public string AssignedTo { get { return Get<string>("AssignedTo"); } set { Set("AssignedTo", value); } }

            public DateTime RiskDate { get { return Get<DateTime>("RiskDate"); } set { Set("RiskDate", value); } }

            public string RiskStatus { get { return Get<string>("RiskStatus"); } set { Set("RiskStatus", value); } }

            public string RiskLikelihood { get { return Get<string>("RiskLikelihood"); } set { Set("RiskLikelihood", value); } }

            public string RiskConsequence { get { return Get<string>("RiskConsequence"); } set { Set("RiskConsequence", value); } }

            public string RiskScore { get { return Get<string>("RiskScore"); } set { Set("RiskScore", value); } }

            /// <summary>
            /// The asset row this risk belongs to.
            /// </summary>
            public AssetDetailRow AssetDetailRowParent
            {
                // Finds the relation by the name given in the constructor, so the two strings must
                // match. GetParentRow returns null when no asset row has this risk's category and
                // ID. The row must belong to a table that is in this data set, since the lookup
                // goes through Table.DataSet.
                get { return (AssetDetailRow)GetParentRow(Table.DataSet.Relations["AssetDetail_RiskDetail"]); }
                // SetParentRow copies the given asset's AssetCategory and AssetId into this row's
                // key columns, which moves the risk under that asset.
                set { SetParentRow(value, Table.DataSet.Relations["AssetDetail_RiskDetail"]); }
            }
        }
    }
}
