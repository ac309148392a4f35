/*
 * Keeps one table of tracked-field changes that is bound to the database through a table helper.
 * FillDataSet loads the rows, AddFieldTracker appends new ones, and UpdateDataSet writes the
 * pending changes back and accepts them. The Get methods never touch the loaded rows. Each one
 * fills a fresh table of the same shape through the owning data set's fill, using a parameterised
 * filter, then converts the rows to FieldTracker objects and sorts or groups them in memory.
 * FindRows, by contrast, searches only the rows already loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Data.Database;

namespace MyData.Components.FieldTracker.Data
{
    /// <summary>
    /// The FieldTracker table: each logged change of a tracked field of an asset (category, asset
    /// id, field, new value, comments, date). The Get methods read the database afresh.
    /// </summary>
    public class FieldTrackerDataSet : DataSet
    {
        /// <summary>
        /// Shared by every helper that fill and UpdateDataSet create, including those for the
        /// tables the queries build.
        /// </summary>
        private readonly IDatabaseService databaseService;

        public FieldTrackerDataSet(IDatabaseService databaseService)
        {
            this.databaseService = databaseService;
            DataSetName = "FieldTrackerDataSet";
            // The table is given this data set so that its query methods can call the private
            // fill.
            FieldTracker = new FieldTrackerDataTable(this);
            Tables.Add(FieldTracker);
        }

        public FieldTrackerDataTable FieldTracker { get; private set; }

        /// <summary>
        /// Starts with no rows; FillDataSet loads them.
        /// </summary>
        public void InitDataSet()
        {
            FieldTracker.Clear();
        }

        public void FillDataSet()
        {
            // No where package is passed, so the helper gets no filter for this load.
            fill(FieldTracker, null);
        }

        public void ReloadDataSet()
        {
            // Clears before filling so that after a reload the table holds only what that reload
            // read.
            InitDataSet();
            FillDataSet();
        }

        public void UpdateDataSet()
        {
            // The helper is disposed as soon as the write returns. If UpdateDataTable throws,
            // AcceptChanges is never reached and the changes stay pending.
            using (var helper = new CysalixDataTableHelper(FieldTracker, databaseService))
            {
                helper.UpdateDataTable(null, false);
            }
            // Marks every row Unchanged and drops deleted ones, so the table matches what was just
            // written.
            FieldTracker.AcceptChanges();
        }

        /// <summary>
        /// Each call gets its own helper for the given table, which may be FieldTracker itself or a
        /// query's fresh table.
        /// </summary>
        private void fill(DataTable table, WherePackage where)
        {
            using (var helper = new CysalixDataTableHelper(table, databaseService))
            {
                helper.FillDataTable(where);
            }
        }

        public class FieldTrackerDataTable : DataTable
        {
            private readonly FieldTrackerDataSet dataSet;

            internal FieldTrackerDataTable(FieldTrackerDataSet dataSet) : base("FieldTracker")
            {
                this.dataSet = dataSet;
                // Because the seed and step are both -1, new rows get -1, -2, -3 and so on in
                // order. This keys unsaved rows apart from each other under the primary key.
                DataColumn id = Columns.Add("uniqueID", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                PrimaryKey = new[] { id };
                Columns.Add("parentName", typeof(string));
                Columns.Add("parentUniqueID", typeof(int));
                Columns.Add("fieldName", typeof(string));
                Columns.Add("changedValue", typeof(string));
                Columns.Add("comments", typeof(string));
                Columns.Add("changeDate", typeof(DateTime));
            }

            public void AddFieldTracker(FieldTracker fieldTracker)
            {
                // The null for uniqueID lets the auto-increment supply it. The remaining values
                // must follow the column order set in the constructor.
                Rows.Add(null, fieldTracker.ParentName, fieldTracker.ParentUniqueId, fieldTracker.FieldName,
                         fieldTracker.ChangedValue, fieldTracker.Comments, fieldTracker.ChangeDate);
            }

            /// <summary>
            /// The loaded changes of one field of one asset.
            /// </summary>
            public FieldTrackerRow[] FindRows(string parentName, int parentID, string fieldName)
            {
                // The cast holds because NewRowFromBuilder makes every row a FieldTrackerRow.
                // RowState is tested first because reading a deleted row's values throws
                // DeletedRowInaccessibleException, and && stops before that happens.
                return Rows.Cast<FieldTrackerRow>()
                    .Where(row => row.RowState != DataRowState.Deleted && row.parentName == parentName
                                  && row.parentUniqueID == parentID && row.fieldName == fieldName)
                    .ToArray();
            }

            /// <summary>
            /// The changes of one field of one asset, oldest first.
            /// </summary>
            public FieldTracker[] GetDataRecord(string parentName, int parentUniqueId, string fieldName)
            {
                // The three values travel as parameters, not as text in the filter. The ordering
                // by date is done after the rows come back.
                return query("[parentName] = @parentName AND [parentUniqueID] = @parentUniqueID AND [fieldName] = @fieldName",
                             new Dictionary<string, object> { { "@parentName", parentName }, { "@parentUniqueID", parentUniqueId }, { "@fieldName", fieldName } })
                    .OrderBy(tracker => tracker.ChangeDate).ToArray();
            }

            /// <summary>
            /// The changes of one field of a category's assets between two dates, by asset and,
            /// within an asset, oldest first.
            /// </summary>
            public FieldTracker[] GetDataRecord(string parentName, string fieldName, DateTime startDate, DateTime endDate)
            {
                // Both bounds are inclusive. For example, a change dated exactly at endDate is
                // returned.
                return query("[parentName] = @parentName AND [fieldName] = @fieldName AND [changeDate] >= @startDate AND [changeDate] <= @endDate",
                             new Dictionary<string, object> { { "@parentName", parentName }, { "@fieldName", fieldName }, { "@startDate", startDate }, { "@endDate", endDate } })
                    .OrderBy(tracker => tracker.ParentUniqueId).ThenBy(tracker => tracker.ChangeDate).ToArray();
            }

            public FieldTracker GetLastTrackRecord(string parentName, int parentUniqueId, string fieldName)
            {
                // The array is ordered by date, so its last element is the latest change. The
                // result is null when the field has no logged change.
                return GetDataRecord(parentName, parentUniqueId, fieldName).LastOrDefault();
            }

            /// <summary>
            /// For each asset of the category, the value its field held at the date: its last
            /// change up to then.
            /// </summary>
            public Dictionary<int, FieldTracker> GetPreviousValues(string parentName, string fieldName, DateTime date)
            {
                // For example, asset 5 has changes on 1 Jan (A), 10 Jan (B) and 1 Feb (C), and the
                // date is 20 Jan. The filter drops C, and the ordered group A, B yields B. Assets
                // with no change on or before the date are absent from the dictionary.
                return query("[parentName] = @parentName AND [fieldName] = @fieldName AND [changeDate] <= @date",
                             new Dictionary<string, object> { { "@parentName", parentName }, { "@fieldName", fieldName }, { "@date", date } })
                    .GroupBy(tracker => tracker.ParentUniqueId)
                    .ToDictionary(group => group.Key, group => group.OrderBy(tracker => tracker.ChangeDate).Last());
            }

            /// <summary>
            /// The fields of the category that have a logged change.
            /// </summary>
            public string[] GetTrackedFields(string parentName)
            {
                // Distinct keeps each name once, in the order the rows came back.
                return query("[parentName] = @parentName", new Dictionary<string, object> { { "@parentName", parentName } })
                    .Select(tracker => tracker.FieldName).Distinct().ToArray();
            }

            private IEnumerable<FieldTracker> query(string where, Dictionary<string, object> parameters)
            {
                // A new table per query leaves the loaded rows as they are. It points at the same
                // data set but is never added to its Tables.
                var table = new FieldTrackerDataTable(dataSet);
                dataSet.fill(table, new WherePackage(where, parameters));
                // ToList converts the rows at once, so the result holds plain FieldTracker
                // objects.
                return table.Rows.Cast<FieldTrackerRow>().Select(row => row.ToFieldTracker()).ToList();
            }

            protected override Type GetRowType() { return typeof(FieldTrackerRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FieldTrackerRow(builder); }
        }

        public class FieldTrackerRow : DataRow
        {
            internal FieldTrackerRow(DataRowBuilder builder) : base(builder) { }

            public string parentName { get { return text("parentName"); } }
            /// <summary>
            /// Unlike the text columns, a DBNull here makes the cast throw.
            /// </summary>
            public int parentUniqueID { get { return (int)this["parentUniqueID"]; } }
            public string fieldName { get { return text("fieldName"); } }
            public string changedValue { get { return text("changedValue"); } }
            public string comments { get { return text("comments"); } }
            /// <summary>
            /// A missing date reads as DateTime.MinValue, so such changes sort first in the date
            /// orderings.
            /// </summary>
            public DateTime changeDate { get { return IsNull("changeDate") ? DateTime.MinValue : (DateTime)this["changeDate"]; } }

            internal FieldTracker ToFieldTracker()
            {
                return new FieldTracker(parentName, parentUniqueID, fieldName)
                {
                    ChangedValue = changedValue,
                    Comments = comments,
                    ChangeDate = changeDate
                };
            }

            private string text(string column)
            {
                return IsNull(column) ? null : (string)this[column];
            }
        }
    }
}
