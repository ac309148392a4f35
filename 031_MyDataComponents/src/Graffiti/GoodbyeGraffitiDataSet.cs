/*
 * Builds the upload data set in code from five tables chained parent to child. Table gives each
 * one a hidden auto-numbered id column plus the element columns it is given. The constructor adds
 * the tables first and then nests each pair, because nest reads the parent's id column and adds a
 * matching hidden key column to the child. Each table creates its own typed row class, whose
 * properties go through Row, which turns DBNull into the type's default and null into DBNull. A
 * row's link to its parent is that hidden key column, set by SetParentRow.
 */
using System;
using System.Data;

namespace MyData.Components.Graffiti
{
    /// <summary>
    /// The Goodbye Graffiti bulk upload: a BulkGraffitiIncidentReport holding IncidentReports, which
    /// hold one GraffitiIncidentReport per incident, each with its Images. The tables nest, so the
    /// XML of the bulk report table is the upload document (GoodbyeGraffitiBulkUpdate.xsd).
    /// </summary>
    public class GoodbyeGraffitiDataSet : DataSet
    {
        public GoodbyeGraffitiDataSet()
        {
            DataSetName = "GoodbyeGraffitiDataSet";
            BulkGraffitiIncidentReport = new BulkGraffitiIncidentReportDataTable();
            IncidentReports = new IncidentReportsDataTable();
            GraffitiIncidentReport = new GraffitiIncidentReportDataTable();
            Images = new ImagesDataTable();
            GraffitiIncidentImage = new GraffitiIncidentImageDataTable();
            // The tables must belong to the set before nest can add relations between their
            // columns.
            Tables.AddRange(new DataTable[] { BulkGraffitiIncidentReport, IncidentReports, GraffitiIncidentReport, Images, GraffitiIncidentImage });
            // The order follows the document's nesting. Each call adds to the child a key column
            // named after the parent, e.g. IncidentReports_Id in GraffitiIncidentReport.
            nest(BulkGraffitiIncidentReport, IncidentReports);
            nest(IncidentReports, GraffitiIncidentReport);
            nest(GraffitiIncidentReport, Images);
            nest(Images, GraffitiIncidentImage);
        }

        public BulkGraffitiIncidentReportDataTable BulkGraffitiIncidentReport { get; private set; }

        public IncidentReportsDataTable IncidentReports { get; private set; }

        public GraffitiIncidentReportDataTable GraffitiIncidentReport { get; private set; }

        public ImagesDataTable Images { get; private set; }

        public GraffitiIncidentImageDataTable GraffitiIncidentImage { get; private set; }

        /// <summary>
        /// The child table's rows are written inside their parent's element, joined by the
        /// parent's hidden id.
        /// </summary>
        private void nest(DataTable parent, DataTable child)
        {
            // Matches the id column Table created for the parent: its name plus _Id.
            string key = parent.TableName + "_Id";
            DataColumn parentKey = parent.Columns[key];
            DataColumn childKey = child.Columns.Add(key, typeof(int));
            // Hidden, so the key column is kept in the data but not written as an element of the
            // child.
            childKey.ColumnMapping = MappingType.Hidden;
            // The relation is named parent_child, e.g. BulkGraffitiIncidentReport_IncidentReports,
            // which is the name IncidentReportsRow looks up. Nested writes each child row inside
            // its parent's element.
            Relations.Add(new DataRelation(parent.TableName + "_" + child.TableName, parentKey, childKey) { Nested = true });
        }

        /// <summary>
        /// A table with its hidden row id and the element columns given.
        /// </summary>
        public abstract class Table : DataTable
        {
            protected Table(string name, params object[] columns) : base(name)
            {
                // The id auto-numbers from 0 in steps of 1 and is the primary key, so every row
                // gets a distinct value for its children to point to.
                DataColumn id = Columns.Add(name + "_Id", typeof(int));
                id.AutoIncrement = true;
                id.ColumnMapping = MappingType.Hidden;
                PrimaryKey = new[] { id };
                // The columns argument must alternate a string name and a Type: ("Filename",
                // typeof(string), "FileType", typeof(string)) gives two columns, and any other
                // entry fails the cast.
                for (int i = 0; i < columns.Length; i += 2)
                {
                    Columns.Add((string)columns[i], (Type)columns[i + 1]);
                }
            }
        }

        public class BulkGraffitiIncidentReportDataTable : Table
        {
            /// <summary>
            /// Has only its id, so its element is the document's root holding the incident reports.
            /// </summary>
            internal BulkGraffitiIncidentReportDataTable() : base("BulkGraffitiIncidentReport") { }

            public BulkGraffitiIncidentReportRow AddBulkGraffitiIncidentReportRow()
            {
                // NewRow goes through NewRowFromBuilder, so the cast to the typed row holds; the
                // row is added with no parent set.
                var row = (BulkGraffitiIncidentReportRow)NewRow();
                Rows.Add(row);
                return row;
            }

            protected override Type GetRowType() { return typeof(BulkGraffitiIncidentReportRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new BulkGraffitiIncidentReportRow(builder); }
        }

        public class IncidentReportsDataTable : Table
        {
            internal IncidentReportsDataTable() : base("IncidentReports") { }

            /// <summary>
            /// The row is returned detached, so the caller can fill it and set its parent before
            /// AddIncidentReportsRow.
            /// </summary>
            public IncidentReportsRow NewIncidentReportsRow() { return (IncidentReportsRow)NewRow(); }

            public void AddIncidentReportsRow(IncidentReportsRow row) { Rows.Add(row); }

            protected override Type GetRowType() { return typeof(IncidentReportsRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new IncidentReportsRow(builder); }
        }

        public class GraffitiIncidentReportDataTable : Table
        {
            /// <summary>
            /// Postcode is a short, DamagedItemValue an int and DateIdentified a DateTime; the
            /// row's accessors read them as exactly these types.
            /// </summary>
            internal GraffitiIncidentReportDataTable()
                : base("GraffitiIncidentReport",
                       "SequenceNumber", typeof(int), "ReferenceNumber", typeof(string),
                       "PremiseNumber", typeof(string), "RoadNumber", typeof(string), "RoadName", typeof(string),
                       "RoadType", typeof(string), "RoadSuffix", typeof(string), "Suburb", typeof(string),
                       "State", typeof(string), "Postcode", typeof(short), "NearestCornerStreet", typeof(string),
                       "AssetIdentificationNumber", typeof(string), "DamagedItem", typeof(string),
                       "DamagedItemDescription", typeof(string), "DamagedItemValue", typeof(int),
                       "DamageDescription", typeof(string), "IsRecurringDamage", typeof(string), "Tag", typeof(string),
                       "ItemUsed", typeof(string), "IsGraffitiRacistOrOffence", typeof(string),
                       "DateIdentified", typeof(DateTime))
            {
            }

            public GraffitiIncidentReportRow NewGraffitiIncidentReportRow() { return (GraffitiIncidentReportRow)NewRow(); }

            public void AddGraffitiIncidentReportRow(GraffitiIncidentReportRow row) { Rows.Add(row); }

            protected override Type GetRowType() { return typeof(GraffitiIncidentReportRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new GraffitiIncidentReportRow(builder); }
        }

        public class ImagesDataTable : Table
        {
            internal ImagesDataTable() : base("Images") { }

            public ImagesRow AddImagesRow(GraffitiIncidentReportRow parent)
            {
                var row = (ImagesRow)NewRow();
                // The parent is set before the row is added; through the relation between the two
                // tables, this fills the hidden GraffitiIncidentReport_Id from the parent's id.
                row.SetParentRow(parent);
                Rows.Add(row);
                return row;
            }

            protected override Type GetRowType() { return typeof(ImagesRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ImagesRow(builder); }
        }

        public class GraffitiIncidentImageDataTable : Table
        {
            internal GraffitiIncidentImageDataTable()
                : base("GraffitiIncidentImage", "Filename", typeof(string), "FileType", typeof(string), "ImageData", typeof(byte[]))
            {
            }

            public GraffitiIncidentImageRow NewGraffitiIncidentImageRow() { return (GraffitiIncidentImageRow)NewRow(); }

            /// <summary>
            /// Adds the row as given; a row with no parent set is not placed under any Images
            /// element.
            /// </summary>
            public void AddGraffitiIncidentImageRow(GraffitiIncidentImageRow row) { Rows.Add(row); }

            protected override Type GetRowType() { return typeof(GraffitiIncidentImageRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new GraffitiIncidentImageRow(builder); }
        }

        /// <summary>
        /// A row whose columns are read and written by name; an empty column reads as the type's
        /// default.
        /// </summary>
        public abstract class Row : DataRow
        {
            protected Row(DataRowBuilder builder) : base(builder) { }

            protected T Get<T>(string column)
            {
                object value = this[column];
                // The unboxing cast needs T to be the column's exact type, so Get<int> on the
                // short Postcode column would throw. DBNull gives null for strings and arrays, 0
                // for numbers and DateTime.MinValue for dates.
                return value == DBNull.Value ? default(T) : (T)value;
            }

            protected void Set(string column, object value)
            {
                // Null is stored as DBNull, so a string or byte array set to null reads back as
                // null.
                this[column] = value ?? DBNull.Value;
            }
        }

        public class BulkGraffitiIncidentReportRow : Row
        {
            internal BulkGraffitiIncidentReportRow(DataRowBuilder builder) : base(builder) { }
        }

        public class IncidentReportsRow : Row
        {
            internal IncidentReportsRow(DataRowBuilder builder) : base(builder) { }

            public BulkGraffitiIncidentReportRow BulkGraffitiIncidentReportRow
            {
                // Found by the relation name nest builds; null when the row has no parent.
                get { return (BulkGraffitiIncidentReportRow)GetParentRow("BulkGraffitiIncidentReport_IncidentReports"); }
                // Reaches the relation through the table's data set, so the row's table must
                // belong to a GoodbyeGraffitiDataSet.
                set { SetParentRow(value, Table.DataSet.Relations["BulkGraffitiIncidentReport_IncidentReports"]); }
            }
        }

        public class GraffitiIncidentReportRow : Row
        {
            internal GraffitiIncidentReportRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each property reads and writes the column of the same name, with the type that
            /// column was given.
            /// </summary>
            public int SequenceNumber { get { return Get<int>("SequenceNumber"); } set { Set("SequenceNumber", value); } }
            public string ReferenceNumber { get { return Get<string>("ReferenceNumber"); } set { Set("ReferenceNumber", value); } }
            public string PremiseNumber { get { return Get<string>("PremiseNumber"); } set { Set("PremiseNumber", value); } }
            public string RoadNumber { get { return Get<string>("RoadNumber"); } set { Set("RoadNumber", value); } }
            public string RoadName { get { return Get<string>("RoadName"); } set { Set("RoadName", value); } }
            public string RoadType { get { return Get<string>("RoadType"); } set { Set("RoadType", value); } }
            public string RoadSuffix { get { return Get<string>("RoadSuffix"); } set { Set("RoadSuffix", value); } }
            public string Suburb { get { return Get<string>("Suburb"); } set { Set("Suburb", value); } }
            public string State { get { return Get<string>("State"); } set { Set("State", value); } }
            public short Postcode { get { return Get<short>("Postcode"); } set { Set("Postcode", value); } }
            public string NearestCornerStreet { get { return Get<string>("NearestCornerStreet"); } set { Set("NearestCornerStreet", value); } }
            public string AssetIdentificationNumber { get { return Get<string>("AssetIdentificationNumber"); } set { Set("AssetIdentificationNumber", value); } }
            public string DamagedItem { get { return Get<string>("DamagedItem"); } set { Set("DamagedItem", value); } }
            public string DamagedItemDescription { get { return Get<string>("DamagedItemDescription"); } set { Set("DamagedItemDescription", value); } }
            public int DamagedItemValue { get { return Get<int>("DamagedItemValue"); } set { Set("DamagedItemValue", value); } }
            public string DamageDescription { get { return Get<string>("DamageDescription"); } set { Set("DamageDescription", value); } }
            public string IsRecurringDamage { get { return Get<string>("IsRecurringDamage"); } set { Set("IsRecurringDamage", value); } }
            public string Tag { get { return Get<string>("Tag"); } set { Set("Tag", value); } }
            public string ItemUsed { get { return Get<string>("ItemUsed"); } set { Set("ItemUsed", value); } }
            public string IsGraffitiRacistOrOffence { get { return Get<string>("IsGraffitiRacistOrOffence"); } set { Set("IsGraffitiRacistOrOffence", value); } }
            /// <summary>
            /// An unset date reads as DateTime.MinValue, and an unset number as 0.
            /// </summary>
            public DateTime DateIdentified { get { return Get<DateTime>("DateIdentified"); } set { Set("DateIdentified", value); } }
        }

        /// <summary>
        /// Has no element columns: each Images row is the element that groups one report's images.
        /// </summary>
        public class ImagesRow : Row
        {
            internal ImagesRow(DataRowBuilder builder) : base(builder) { }
        }

        public class GraffitiIncidentImageRow : Row
        {
            internal GraffitiIncidentImageRow(DataRowBuilder builder) : base(builder) { }

            public string Filename { get { return Get<string>("Filename"); } set { Set("Filename", value); } }
            public string FileType { get { return Get<string>("FileType"); } set { Set("FileType", value); } }
            public byte[] ImageData { get { return Get<byte[]>("ImageData"); } set { Set("ImageData", value); } }
        }
    }
}
