/*
 * Builds two tables in code and adds them to one data set under the fixed names "Photos" and
 * "Disposal", so callers can reach each table by name. Photos rows are typed, so a photo's full
 * path can be set as a property. Disposal rows are plain, so their columns are set by name.
 */
using System;
using System.Data;

namespace MyData.Components.CustomReport.Data
{
    /// <summary>
    /// The tables a custom report gets besides its category's: the assets' photos (with the
    /// photo file's full path) and their disposal details, both joined to the assets by parentID.
    /// </summary>
    public class CustomReportDataSet : DataSet
    {
        public CustomReportDataSet()
        {
            DataSetName = "CustomReportDataSet";
            // The names given to the base constructors ("Photos", "Disposal") are the keys under
            // which Tables finds each table.
            Tables.Add(new PhotosDataTable());
            Tables.Add(new DisposalDataTable());
        }

        public class PhotosDataTable : DataTable
        {
            public PhotosDataTable() : base("Photos")
            {
                // The columns are empty until filled; the parentID column is the one a report
                // matches against an asset.
                Columns.Add("uniqueID", typeof(int));
                Columns.Add("parentID", typeof(int));
                Columns.Add("category", typeof(string));
                Columns.Add("sub_category", typeof(string));
                Columns.Add("description", typeof(string));
                Columns.Add("fullPath", typeof(string));
                Columns.Add("_Timestamp", typeof(DateTime));
            }

            public PhotosRow NewPhotosRow() { return (PhotosRow)NewRow(); }

            public void AddPhotosRow(PhotosRow row) { Rows.Add(row); }

            /// <summary>
            /// GetRowType and NewRowFromBuilder together make NewRow build PhotosRow objects.
            /// Without the builder override, the cast in NewPhotosRow would throw
            /// InvalidCastException.
            /// </summary>
            protected override Type GetRowType() { return typeof(PhotosRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PhotosRow(builder); }
        }

        public class DisposalDataTable : DataTable
        {
            public DisposalDataTable() : base("Disposal")
            {
                Columns.Add("parentID", typeof(int));
                Columns.Add("username", typeof(string));
                Columns.Add("disposalDate", typeof(DateTime));
                Columns.Add("comments", typeof(string));
                Columns.Add("sellValue", typeof(double));
                Columns.Add("buyer", typeof(string));
                Columns.Add("disposedBetweenC1andC2", typeof(bool));
            }

            /// <summary>
            /// Disposal has no typed row, so callers read and write its seven columns through the
            /// indexer by name.
            /// </summary>
            public DataRow NewDisposalRow() { return NewRow(); }

            public void AddDisposalRow(DataRow row) { Rows.Add(row); }
        }

        public class PhotosRow : DataRow
        {
            internal PhotosRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The property is write-only. A null path is stored as DBNull.Value, the data set's
            /// mark for a missing value.
            /// </summary>
            public string fullPath { set { this["fullPath"] = (object)value ?? DBNull.Value; } }
        }
    }
}
