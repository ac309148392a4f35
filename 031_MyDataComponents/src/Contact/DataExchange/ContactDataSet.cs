/*
 * Builds a DataSet with one table, ContactList, for contact import and export: an int uniqueID
 * first, then one string column per entry of the static fields table in that order, then a double
 * rate last. The two row-factory overrides on the table make every row it creates a
 * ContactListRow. That row has only setters, which write each column by name and store DBNull
 * where a string is null or the rate has no value. A column name in fields must match the string
 * its setter uses, or that setter fails at run time.
 */
using System;
using System.Data;

namespace MyData.Components.Contact.DataExchange
{
    /// <summary>
    /// The address book's ContactList table as the contact import and export see it: the record
    /// id and the contact's fields, captioned as the address book shows them.
    /// </summary>
    public class ContactDataSet : DataSet
    {
        /// <summary>Column and caption, in the order the address book lists them.</summary>
        private static readonly string[,] fields =
        {
            { "code", "Code" }, { "title", "Title" }, { "firstname", "First Name" }, { "middlename", "Middle Name" },
            { "surname", "Surname" }, { "notes", "Notes" }, { "emailAddress", "Email Address" }, { "mobile", "Mobile" },
            { "companyName", "Company Name" }, { "companyAbn", "Company ABN" }, { "department", "Department" },
            { "jobTitle", "Job Title" }, { "businessAddressCity", "Business Address City" },
            { "businessAddressCountry", "Business Address Country" },
            { "businessAddressPostalCode", "Business Address Postal Code" },
            { "businessAddressStateOrProvince", "Business Address State or Province" },
            { "businessAddressStreet", "Business Address Street" }, { "businessFax", "Business Fax" },
            { "businessPhone", "Business Phone" }, { "businessHomepage", "Business Homepage" },
            { "businessPager", "Business Pager" }, { "rateType", "Rate Type" },
            { "homeAddressCity", "Home Address City" }, { "homeAddressCountry", "Home Address Country" },
            { "homeAddressPostalCode", "Home Address Postal Code" },
            { "homeAddressStateOrProvince", "Home Address State or Province" },
            { "homeAddressStreet", "Home Address Street" }, { "homeFax", "Home Fax" }, { "homePhone", "Home Phone" },
            { "homeHomepage", "Home Homepage" }
        };

        public ContactDataSet()
        {
            // DataSetName is the root element name when the set is written or read as XML.
            DataSetName = "ContactDataSet";
            // Kept in the ContactList property for typed access and also registered in Tables, so
            // the same table object is reachable both ways.
            ContactList = new ContactListDataTable();
            Tables.Add(ContactList);
        }

        /// <summary>
        /// The private setter means the table is assigned once, in the constructor.
        /// </summary>
        public ContactListDataTable ContactList { get; private set; }

        public class ContactListDataTable : DataTable
        {
            /// <summary>
            /// The internal constructor means only ContactDataSet creates this table.
            /// </summary>
            internal ContactListDataTable() : base("ContactList")
            {
                // Column 0; with the 30 entries of fields at 1 to 30, rate lands at column 31.
                Columns.Add("uniqueID", typeof(int)).Caption = "ID";
                // GetLength(0) counts the pairs, not the 60 strings; [i, 0] is the column name and
                // [i, 1] its caption.
                for (int i = 0; i < fields.GetLength(0); i++)
                {
                    Columns.Add(fields[i, 0], typeof(string)).Caption = fields[i, 1];
                }
                // Added after the loop, so rate is always the last column.
                Columns.Add("rate", typeof(double)).Caption = "Rate";
            }

            /// <summary>
            /// Tells DataTable which row class it holds, for the typed row arrays it creates.
            /// </summary>
            protected override Type GetRowType() { return typeof(ContactListRow); }

            /// <summary>
            /// Makes NewRow() return a ContactListRow, so callers can cast its result.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ContactListRow(builder); }
        }

        /// <summary>
        /// A contact; a null value is stored as no value.
        /// </summary>
        public class ContactListRow : DataRow
        {
            internal ContactListRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Non-nullable, so uniqueID is always written with a value, never DBNull.
            /// </summary>
            public int uniqueID { set { this["uniqueID"] = value; } }
            /// <summary>
            /// A null rate stores DBNull; a rate of 12.5 stores the boxed double 12.5.
            /// </summary>
            public double? rate { set { this["rate"] = value.HasValue ? (object)value.Value : DBNull.Value; } }
            public string code { set { set("code", value); } }
            public string title { set { set("title", value); } }
            public string firstname { set { set("firstname", value); } }
            public string middlename { set { set("middlename", value); } }
            public string surname { set { set("surname", value); } }
            public string notes { set { set("notes", value); } }
            public string emailAddress { set { set("emailAddress", value); } }
            public string mobile { set { set("mobile", value); } }
            public string companyName { set { set("companyName", value); } }
            public string companyAbn { set { set("companyAbn", value); } }
            public string department { set { set("department", value); } }
            public string jobTitle { set { set("jobTitle", value); } }
            public string businessAddressCity { set { set("businessAddressCity", value); } }
            public string businessAddressCountry { set { set("businessAddressCountry", value); } }
            public string businessAddressPostalCode { set { set("businessAddressPostalCode", value); } }
            public string businessAddressStateOrProvince { set { set("businessAddressStateOrProvince", value); } }
            public string businessAddressStreet { set { set("businessAddressStreet", value); } }
            public string businessFax { set { set("businessFax", value); } }
            public string businessPhone { set { set("businessPhone", value); } }
            public string businessHomepage { set { set("businessHomepage", value); } }
            public string businessPager { set { set("businessPager", value); } }
            public string rateType { set { set("rateType", value); } }
            public string homeAddressCity { set { set("homeAddressCity", value); } }
            public string homeAddressCountry { set { set("homeAddressCountry", value); } }
            public string homeAddressPostalCode { set { set("homeAddressPostalCode", value); } }
            public string homeAddressStateOrProvince { set { set("homeAddressStateOrProvince", value); } }
            public string homeAddressStreet { set { set("homeAddressStreet", value); } }
            public string homeFax { set { set("homeFax", value); } }
            public string homePhone { set { set("homePhone", value); } }
            public string homeHomepage { set { set("homeHomepage", value); } }

            /// <summary>
            /// Only a null reference becomes DBNull; any other string, blank ones included, is
            /// stored unchanged.
            /// </summary>
            private void set(string column, string value)
            {
                // The cast to object lets ?? pair a string with DBNull.Value.
                this[column] = (object)value ?? DBNull.Value;
            }
        }
    }
}
