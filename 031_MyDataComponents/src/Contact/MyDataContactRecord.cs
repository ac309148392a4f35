/*
 * Represents one contact as a ContactRecord, keeping two separate stores of data. The named
 * contact properties are plain auto-properties held in memory. The string indexer instead reads
 * and writes columns of the wrapped DataRowView by column name. Read and write failures in the
 * indexer are swallowed, so it returns null or does nothing rather than throwing. A static
 * dictionary maps column names to display labels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cysalix.Common.Util;

namespace MyData.Components.Contact
{
    public class MyDataContactRecord:ContactRecord
    {

        #region constructor
        /// <summary>
        /// With this constructor rowView stays null, so every indexer read returns null and every
        /// write does nothing, because the resulting exception is caught.
        /// </summary>
        public MyDataContactRecord(){}

        public MyDataContactRecord(IMyDataContactManager manager, DataRowView rowView)
        {
            this.contactManager = manager;
            this.rowView = rowView;
        }
        #endregion

        #region private fields and methods

        IMyDataContactManager contactManager;
        /// <summary>
        /// This is the row that the indexer reads and writes; the named properties never touch it.
        /// </summary>
        DataRowView rowView;

        /// <summary>
        /// A record counts as new only while EntryID is null; assigning any EntryID, even an empty
        /// string, makes it not new.
        /// </summary>
        public override bool isNew
        {
            get
            {
                return this.EntryID == null;
            }
        }

        public override bool IsDeleted
        {
            get;
            set;
        }

       /// <summary>
       /// Any exception from the helper lookup, such as a missing column, a failed conversion or a
       /// null rowView, is discarded and default(T) is returned. For a string that means null, so a
       /// caller cannot tell a missing column from an empty value.
       /// </summary>
       private T GetValue<T>(string name)
       {
           T value = default(T);
           try
           {
               value = DataSetHelper.GetPropertyValue<T>(rowView.Row, name);
           }
           catch(Exception)
           {
           }

           return value;
       }

       /// <summary>
       /// Writes straight into the row view, so the change is made to the underlying row. Failures
       /// such as an unknown column, a type mismatch or a null rowView are silently ignored.
       /// </summary>
       private void SetValue<T>(string name, T value)
       {
           try
           {
               rowView[name] = value;
           }
           catch (Exception)
           {
           }
       }

        #endregion
       
        /// <summary>
        /// Gives access by column name to the wrapped row, for example this["notes"]. It is
        /// separate from the Notes property, and setting one does not update the other.
        /// </summary>
        public string this[string name]
        {
            get
            {
                return GetValue<string>(name);
            }
            set
            { SetValue<string>(name, value);
            }
        }

        public override string EntryID
        {
            get;
            set;
        }

        public override string Code
        {
            get;
            set;
        }

        public override string Title
        {
            get;
            set;
        }

        public override string Firstname
        {
            get;
            set;
        }

        /// <summary>
        /// The marker is appended with no space, so Firstname "Ann" on a deleted record gives
        /// "Ann(Deleted)".
        /// </summary>
        public override string DeletedFirstname
        {
            get
            {
                if (IsDeleted)
                    return String.Format("{0}({1})", Firstname, "Deleted");
                return Firstname;
            }
            
        }

        public override string Surname
        {
            get;
            set;
        }

        /// <summary>
        /// This is built as "Surname, Firstname". For example, Surname "Lee" and Firstname "Ann"
        /// give "Lee, Ann", or "Lee, Ann (Deleted)" when IsDeleted is true. Null parts become
        /// empty, so with both null the result is ", ".
        /// </summary>
        public override string FullName
        {
            get 
            {
                if(IsDeleted)
                    return String.Format("{0} ({1})", Surname+", "+Firstname, "Deleted");
                return Surname + ", " + Firstname;
            }
        }

        public override string Middlename
        {
            get;
            set;
        }

        public override string Notes
        {
            get;
            set;
        }

        public override string EmailAddress
        {
            get;
            set;
        }

        public override string Mobile
        {
            get;
            set;
        }

        public override string BusinessPager
        {
            get;
            set;
        }

        public override string CompanyName
        {
            get;
            set;
        }

        public override string CompanyAbn
        {
            get;
            set;
        }

        public override string Department
        {
            get;
            set;
        }

        public override string JobTitle
        {
            get;
            set;
        }

        public override string BusinessAddressCity
        {
            get;
            set;
        }

        public override string BusinessAddressCountry
        {
            get;
            set;
        }

        public override string BusinessAddressPostalCode
        {
            get;
            set;
        }

        public override string BusinessAddressStateOrProvince
        {
            get;
            set;
        }

        public override string BusinessAddressStreet
        {
            get;
            set;
        }

        public override string BusinessFax
        {
            get;
            set;
        }

        public override string BusinessPhone
        {
            get;
            set;
        }

        public override string BusinessHomepage
        {
            get;
            set;
        }

        public override double? Rate
        {
            get;
            set;
        }

        public override string RateType
        {
            get;
            set;
        }

        public override string HomeAddressCity
        {
            get;
            set;
        }

        public override string HomeAddressCountry
        {
            get;
            set;
        }

        public override string HomeAddressPostalCode
        {
            get;
            set;
        }

        public override string HomeAddressStateOrProvince
        {
            get;
            set;
        }

        public override string HomeAddressStreet
        {
            get;
            set;
        }

        public override string HomeFax
        {
            get;
            set;
        }

        public override string HomePhone
        {
            get;
            set;
        }

        public override string HomeHomepage
        {
            get;
            set;
        }

        /// <summary>
        /// This is a stored flag set only by callers. It is independent of the isNew override,
        /// which is derived from EntryID.
        /// </summary>
        public bool IsNew
        {
            get;
            set;
        }

        /// <summary>
        /// Records are equal when their EntryID strings match by ordinal value, so two records that
        /// both have a null EntryID also compare equal. Objects that are not of this type are never
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is MyDataContactRecord))
                return false;

            MyDataContactRecord x = obj as MyDataContactRecord;

            return x.EntryID == EntryID;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Maps row column names to the labels shown for them, keyed by the same names the indexer
        /// accepts. The field is internal and mutable, so code elsewhere in the assembly can change
        /// the shared mapping.
        /// </summary>
        internal static Dictionary<String, String> COLUMN_NAME_DESCRIPTION_LIST = new Dictionary<String, String>
        {
            { "uniqueID", "Entry ID" },
            { "businessAddressCity", "Business Address City" },
            { "businessAddressCountry", "Business Address Country" },
            { "businessAddressPostalCode", "Business Address Postal Code" },
            { "businessAddressStateOrProvince", "Business Address State/Provience" },
            { "businessAddressStreet", "Business Address Street" },
            { "businessFax", "Business Fax" },
            { "businessHomepage", "Business Homepage" },
            { "businessPager", "Business Pager" },
            { "businessPhone", "Business Phone" },
            { "code", "Code" },
            { "companyName", "Company Name" },
            { "companyAbn", "Company ABN" },
            { "department", "Department" },
            { "emailAddress", "Email Address" },
            { "firstname", "First Name" },
            { "homeAddressCity", "Home Address City" },
            { "homeAddressCountry", "Home Address Country" },
            { "homeAddressPostalCode", "Home Address Postal Code" },
            { "homeAddressStateOrProvince", "Home Address State/Province" },
            { "homeAddressStreet", "Home Address Street" },
            { "homeFax", "Home Fax" },
            { "homeHomepage", "Home Homepage" },
            { "homePhone", "Home Phone" },
            { "jobTitle", "Job Title" },
            { "middlename", "Middle Name" },
            { "mobile", "Mobile" },
            { "notes", "Notes" },
            { "surname", "Surname" },
            { "title", "Title" },
            { "rate", "Rate" },
            { "rateType", "Rate Type" }
        };


        /// <summary>
        /// These labels are a subset of the values in the dictionary above, matching the firstname,
        /// surname, mobile, companyName and businessPhone columns.
        /// </summary>
        private static string[] COLUMN_NAME_KEY_DESCRIPTION_LIST = new string[]
            {
                "First Name",
                "Surname",
                "Mobile",
                "Company Name",
                "Business Phone"
            };

    }
}
