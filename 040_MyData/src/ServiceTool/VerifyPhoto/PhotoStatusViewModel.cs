/*
 * A typed DataSet with one Status table. The photo verifier fills it and the grid binds to it.
 * Rows are added whole through AddStatusRow and read through StatusRow's read-only properties.
 */
using System;
using System.Data;

namespace MyData.ServiceTool.VerifyPhoto
{
    /// <summary>
    /// The photo verifier's findings: a row per photo that is on record but not in the shared
    /// directory, or there but not on record (its category, asset ID, file name and PhotoStatus).
    /// </summary>
    public class PhotoStatusViewModel : DataSet
    {
        public PhotoStatusViewModel()
        {
            DataSetName = "PhotoStatusViewModel";
            Status = new StatusDataTable();
            Tables.Add(Status);
        }

        public StatusDataTable Status { get; private set; }

        public class StatusDataTable : TypedTableBase<StatusRow>
        {
            public StatusDataTable()
            {
                TableName = "Status";
                Columns.Add("AssetCategoryName", typeof(string));
                Columns.Add("AssetCategoryLabel", typeof(string));
                // ParentID is stored with each row but has no property on StatusRow.
                Columns.Add("ParentID", typeof(int));
                Columns.Add("AssetID", typeof(string));
                Columns.Add("FileName", typeof(string));
                // The status is stored as an int. StatusRow.Status converts it back to
                // PhotoStatus, and the grid turns it into text with PhotoStatusFormatter.
                Columns.Add("Status", typeof(int));
            }

            public StatusRow AddStatusRow(string assetCategoryName, string assetCategoryLabel, int parentID, string assetID, string fileName, int status)
            {
                // Values go in column order. Rows.Add builds the row through NewRowFromBuilder, so
                // the cast to StatusRow always succeeds.
                return (StatusRow)Rows.Add(assetCategoryName, assetCategoryLabel, parentID, assetID, fileName, status);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new StatusRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(StatusRow);
            }
        }

        public class StatusRow : DataRow
        {
            internal StatusRow(DataRowBuilder builder) : base(builder) { }

            public string AssetCategoryName { get { return (string)this["AssetCategoryName"]; } }

            public string AssetID { get { return (string)this["AssetID"]; } }

            public string FileName { get { return (string)this["FileName"]; } }

            /// <summary>
            /// A DBNull status would make this cast throw. AddStatusRow always supplies one.
            /// </summary>
            public PhotoStatus Status { get { return (PhotoStatus)(int)this["Status"]; } }
        }
    }
}
