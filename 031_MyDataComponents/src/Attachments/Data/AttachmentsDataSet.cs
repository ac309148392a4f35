/*
 * Builds a typed DataSet with Photos and Documents tables that share their columns through an
 * abstract base table, Documents alone adding restrictaccess. Each table's overrides make its rows
 * PhotosRow or DocumentsRow objects, so its NewPhotosRow or NewDocumentsRow cast holds. The shared
 * row base maps null to DBNull when setting text columns and back to null when reading them.
 */
using System;
using System.Data;

namespace MyData.Components.Attachments.Data
{
    /// <summary>
    /// The attachment tables: Photos and Documents, each row a file attached to a record (its
    /// parent's name and id), with its description and categories; a document may be restricted.
    /// </summary>
    public class AttachmentsDataSet : DataSet
    {
        public AttachmentsDataSet()
        {
            // The set's own name, separate from the table names "Photos" and "Documents".
            DataSetName = "AttachmentsDataSet";
            Tables.Add(new PhotosDataTable());
            Tables.Add(new DocumentsDataTable());
        }

        /// <summary>
        /// The columns both tables have; the key is the database's own number.
        /// </summary>
        public abstract class AttachmentsDataTable : DataTable
        {
            protected AttachmentsDataTable(string name) : base(name)
            {
                DataColumn id = Columns.Add("uniqueID", typeof(int));
                // Counting down from -1 gives new rows temporary keys of -1, -2 and so on, which
                // cannot collide with the positive numbers the database assigns.
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                PrimaryKey = new[] { id };
                Columns.Add("parentName", typeof(string));
                // parentName and parentID together link the row to the record it belongs to.
                Columns.Add("parentID", typeof(int));
                Columns.Add("filename", typeof(string));
                Columns.Add("description", typeof(string));
                Columns.Add("category", typeof(string));
                Columns.Add("sub_category", typeof(string));
                // A DateTime column, which the editors need before they stamp a change.
                Columns.Add("_Timestamp", typeof(DateTime));
            }
        }

        public class PhotosDataTable : AttachmentsDataTable
        {
            public PhotosDataTable() : base("Photos") { }

            /// <summary>
            /// The cast holds because NewRowFromBuilder below always returns a PhotosRow.
            /// </summary>
            public PhotosRow NewPhotosRow() { return (PhotosRow)NewRow(); }

            protected override Type GetRowType() { return typeof(PhotosRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PhotosRow(builder); }
        }

        public class DocumentsDataTable : AttachmentsDataTable
        {
            public DocumentsDataTable() : base("Documents")
            {
                // Only documents have this column, and the editors check for it before showing or
                // writing the restrict-access box.
                Columns.Add("restrictaccess", typeof(bool));
            }

            public DocumentsRow NewDocumentsRow() { return (DocumentsRow)NewRow(); }

            protected override Type GetRowType() { return typeof(DocumentsRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DocumentsRow(builder); }
        }

        /// <summary>
        /// An attachment; empty text reads as null.
        /// </summary>
        public abstract class AttachmentRow : DataRow
        {
            protected AttachmentRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Text setters store DBNull for null, and the getter turns DBNull back into null.
            /// </summary>
            public string parentName { get { return text("parentName"); } set { this["parentName"] = (object)value ?? DBNull.Value; } }
            /// <summary>
            /// Not nullable: reading a DBNull parentID fails on the cast.
            /// </summary>
            public int parentID { get { return (int)this["parentID"]; } set { this["parentID"] = value; } }
            public string filename { get { return text("filename"); } set { this["filename"] = (object)value ?? DBNull.Value; } }
            public string description { get { return text("description"); } set { this["description"] = (object)value ?? DBNull.Value; } }
            public string category { get { return text("category"); } set { this["category"] = (object)value ?? DBNull.Value; } }
            public string sub_category { get { return text("sub_category"); } set { this["sub_category"] = (object)value ?? DBNull.Value; } }

            private string text(string column)
            {
                // IsNull covers DBNull only; an empty string is returned as it is.
                return IsNull(column) ? null : (string)this[column];
            }
        }

        public class PhotosRow : AttachmentRow
        {
            internal PhotosRow(DataRowBuilder builder) : base(builder) { }
        }

        public class DocumentsRow : AttachmentRow
        {
            internal DocumentsRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
