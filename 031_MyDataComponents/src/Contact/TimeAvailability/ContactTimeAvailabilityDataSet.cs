/*
 * Builds a DataSet with one table holding one row per contact and rotation week. The composite key
 * (uniqueID, weekNo) admits one row per pair, and seven double columns hold the hours, named from
 * the days array. The row-factory overrides make every row a ContactTimeAvailabiltyRow, whose day
 * getters and weekNo getter read DBNull as 0. The table has no typed property here, so callers
 * reach it through Tables.
 */
using System;
using System.Data;

namespace MyData.Components.Contact.TimeAvailability
{
    /// <summary>
    /// The contacts' weekly availability roster: per contact (uniqueID) and rotation week, the
    /// hours available on each day.
    /// </summary>
    public class ContactTimeAvailabilityDataSet : DataSet
    {
        /// <summary>
        /// Column names are these words plus Availability, e.g. mondayAvailability; hours() builds
        /// the same names, so the two must stay in step.
        /// </summary>
        private static readonly string[] days = { "sunday", "monday", "tuesday", "wednesday", "thursday", "friday", "saturday" };

        public ContactTimeAvailabilityDataSet()
        {
            DataSetName = "ContactTimeAvailabilityDataSet";
            Tables.Add(new ContactTimeAvailabiltyDataTable());
        }

        public class ContactTimeAvailabiltyDataTable : DataTable
        {
            public ContactTimeAvailabiltyDataTable() : base("ContactTimeAvailabilty")
            {
                // Columns.Add returns the new column, so both are created and made the key in one
                // step; adding a second row with the same pair of values throws a
                // ConstraintException.
                PrimaryKey = new[] { Columns.Add("uniqueID", typeof(int)), Columns.Add("weekNo", typeof(int)) };
                foreach (string day in days)
                {
                    Columns.Add(day + "Availability", typeof(double));
                }
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder below always makes this row type; the row
            /// is detached until added to Rows.
            /// </summary>
            public ContactTimeAvailabiltyRow NewContactTimeAvailabiltyRow() { return (ContactTimeAvailabiltyRow)NewRow(); }

            protected override Type GetRowType() { return typeof(ContactTimeAvailabiltyRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ContactTimeAvailabiltyRow(builder); }
        }

        /// <summary>
        /// A week of one contact; a day with no hours entered reads as 0.
        /// </summary>
        public class ContactTimeAvailabiltyRow : DataRow
        {
            internal ContactTimeAvailabiltyRow(DataRowBuilder builder) : base(builder) { }

            public int uniqueID { get { return (int)this["uniqueID"]; } set { this["uniqueID"] = value; } }
            /// <summary>
            /// A new row's weekNo is DBNull until set, and reads as 0 here.
            /// </summary>
            public int weekNo { get { return IsNull("weekNo") ? 0 : (int)this["weekNo"]; } set { this["weekNo"] = value; } }
            public double sundayAvailability { get { return hours("sunday"); } set { this["sundayAvailability"] = value; } }
            public double mondayAvailability { get { return hours("monday"); } set { this["mondayAvailability"] = value; } }
            public double tuesdayAvailability { get { return hours("tuesday"); } set { this["tuesdayAvailability"] = value; } }
            public double wednesdayAvailability { get { return hours("wednesday"); } set { this["wednesdayAvailability"] = value; } }
            public double thursdayAvailability { get { return hours("thursday"); } set { this["thursdayAvailability"] = value; } }
            public double fridayAvailability { get { return hours("friday"); } set { this["fridayAvailability"] = value; } }
            public double saturdayAvailability { get { return hours("saturday"); } set { this["saturdayAvailability"] = value; } }

            private double hours(string day)
            {
                string column = day + "Availability";
                // hours("friday") reads fridayAvailability: DBNull gives 0, 7.5 gives 7.5.
                return IsNull(column) ? 0 : (double)this[column];
            }
        }
    }
}
