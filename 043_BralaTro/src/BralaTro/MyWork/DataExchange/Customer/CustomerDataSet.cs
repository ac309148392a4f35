/*
 * A typed DataSet holding one table of customer records. The constructor builds that table with an
 * int Oid column first, then one string column for each name in TextColumns, in the array's order.
 * The table overrides row creation so every row it makes is a CustomerRow. Each CustomerRow
 * property reads and writes one of those string columns by name, turning DBNull into null and
 * back. Oid has no property and is reached through the row indexer.
 */
using System.Data;

namespace MyData.MyWork.DataExchange.Customer
{
    /// <summary>
    /// The customer records as one table for data exchange: the Oid key and the customer's names,
    /// numbers, e-mail addresses and home and business addresses.
    /// </summary>
    public class CustomerDataSet : DataSet
    {
        /// <summary>
        /// Every CustomerRow property name must match an entry here, because a column name the
        /// table lacks makes the row indexer throw.
        /// </summary>
        private static readonly string[] TextColumns =
        {
            "GivenName", "Surname", "BusinessNumber", "HomeNumber", "MobileNumber", "FaxNumber",
            "EmailAddress1", "EmailAddress2", "HomeStreetNumber", "HomeStreetName", "HomeSuburb",
            "HomeState", "HomePostCode", "BusinessStreetNumber", "BusinessStreetName", "BusinessSuburb",
            "BusinessState", "BusinessPostCode"
        };

        public CustomerDataSet()
        {
            DataSetName = "CustomerDataSet";
            Customer = new CustomerDataTable();
            Tables.Add(Customer);
        }

        /// <summary>
        /// Set only in the constructor, so it always refers to the table held in Tables.
        /// </summary>
        public CustomerDataTable Customer { get; private set; }

        public class CustomerDataTable : DataTable
        {
            public CustomerDataTable() : base("Customer")
            {
                // Added before the loop, so Oid is column 0 and the eighteen text columns take
                // indexes 1 to 18.
                Columns.Add("Oid", typeof(int));
                foreach (string column in TextColumns)
                {
                    Columns.Add(column, typeof(string));
                }
            }

            /// <summary>
            /// Together with NewRowFromBuilder, this makes NewRow and loaded rows CustomerRow
            /// instances, so rows taken from Rows can be cast to CustomerRow.
            /// </summary>
            protected override System.Type GetRowType()
            {
                return typeof(CustomerRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomerRow(builder);
            }
        }

        public class CustomerRow : DataRow
        {
            internal CustomerRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// IsNull catches DBNull, so a column never set reads as null instead of failing the
            /// string cast; a fresh row's GivenName returns null.
            /// </summary>
            private string Get(string column) { return IsNull(column) ? null : (string)this[column]; }

            /// <summary>
            /// Null is stored as DBNull.Value; the object cast lets ?? join a string with DBNull,
            /// and Get turns it back into null.
            /// </summary>
            private void Set(string column, string value) { this[column] = (object)value ?? System.DBNull.Value; }

            public string GivenName { get { return Get("GivenName"); } set { Set("GivenName", value); } }
            public string Surname { get { return Get("Surname"); } set { Set("Surname", value); } }
            public string BusinessNumber { get { return Get("BusinessNumber"); } set { Set("BusinessNumber", value); } }
            public string HomeNumber { get { return Get("HomeNumber"); } set { Set("HomeNumber", value); } }
            public string MobileNumber { get { return Get("MobileNumber"); } set { Set("MobileNumber", value); } }
            public string FaxNumber { get { return Get("FaxNumber"); } set { Set("FaxNumber", value); } }
            public string EmailAddress1 { get { return Get("EmailAddress1"); } set { Set("EmailAddress1", value); } }
            public string EmailAddress2 { get { return Get("EmailAddress2"); } set { Set("EmailAddress2", value); } }
            public string HomeStreetNumber { get { return Get("HomeStreetNumber"); } set { Set("HomeStreetNumber", value); } }
            public string HomeStreetName { get { return Get("HomeStreetName"); } set { Set("HomeStreetName", value); } }
            public string HomeSuburb { get { return Get("HomeSuburb"); } set { Set("HomeSuburb", value); } }
            public string HomeState { get { return Get("HomeState"); } set { Set("HomeState", value); } }
            public string HomePostCode { get { return Get("HomePostCode"); } set { Set("HomePostCode", value); } }
            public string BusinessStreetNumber { get { return Get("BusinessStreetNumber"); } set { Set("BusinessStreetNumber", value); } }
            public string BusinessStreetName { get { return Get("BusinessStreetName"); } set { Set("BusinessStreetName", value); } }
            public string BusinessSuburb { get { return Get("BusinessSuburb"); } set { Set("BusinessSuburb", value); } }
            public string BusinessState { get { return Get("BusinessState"); } set { Set("BusinessState", value); } }
            public string BusinessPostCode { get { return Get("BusinessPostCode"); } set { Set("BusinessPostCode", value); } }
        }
    }
}
