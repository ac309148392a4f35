/*
 * Defines a persistent XPO record for one contact, holding personal, company, business address,
 * home address, phone and rate details, mostly as string columns. Each stored property has the
 * same shape: a private backing field, a getter that returns it, and a setter that goes through
 * SetPropertyValue so XPO records the change and raises a notification under the given name. New
 * instances get a creation timestamp in AfterConstruction, while loaded ones keep their stored
 * value. A few non-persistent properties expose derived values: the base class's id, the
 * IsNewObject flag and a display name built from first name and surname.
 */
using System;
using DevExpress.Xpo;
using MyData.Components;
using MyData.Components.Contact.XPO;

namespace MyData.Components.Contact.XPO
{
    /// <summary>
    /// Instances need a UnitOfWork to be constructed. Contractor holds a plain reference to this
    /// type through its Contact property, and TradeServiceInfo reads this type's uniqueID through
    /// that reference.
    /// </summary>
    public class ContactList : MyContactBaseObject
    {
        #region Defaults
        /// <summary>
        /// XPO calls this only when a new object is created in code, not when an existing row is
        /// loaded, so defaults set here never overwrite stored data. base.AfterConstruction is
        /// called first so that any initialisation in the base class runs before this default is
        /// applied.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Assigning through the property rather than the field raises the change notification
            // for the new object. DateTime.Now gives the local machine time, not UTC.
            _TimeStamp = DateTime.Now;
        }

        /// <summary>
        /// Computed on each read and never stored; it exposes the base class's uniqueID under a
        /// contact-specific name.
        /// </summary>
        [NonPersistent]
        public int EntryID
        {
            get { return uniqueID; }
        }

        /// <summary>
        /// Forwards the base class's IsNewObject value; it is marked non-persistent, so XPO creates
        /// no column for it.
        /// </summary>
        [NonPersistent]
        public bool isNew
        {
            get { return this.IsNewObject; }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Nullable, so a row can hold no timestamp; new objects get one in AfterConstruction.
        /// </summary>
        private DateTime? _timestamp;
        private string _code;

        /// <summary>
        /// Mapped to a column named IsDeleted rather than to the field name. The invisible property
        /// below reads this field through a persistent alias instead of adding a second column.
        /// </summary>
        [Persistent(@"IsDeleted")]
        private bool _invisible;

        private string _title;
        private string _firstName;
        private string _surname;
        private string _middleName;
        private string _notes;
        private string _emailAddress;
        private string _mobile;
        private string _companyName;
        private string _companyAbn;
        private string _department;
        private string _jobTitle;
        private string _businessAddressCity;
        private string _businessAddressCountry;
        private string _businessAddressPostalCode;
        private string _businessAddressStateOrProvince;
        private string _businessAddressStreet;
        private string _businessFax;
        private string _businessPhone;
        private string _businessHomepage;
        private string _businessPager;
        /// <summary>
        /// Nullable, so an unset rate is stored as null rather than as 0.
        /// </summary>
        private double? _rate;
        private string _rateType;
        private string _homeAddressCity;
        private string _homeAddressCountry;
        private string _homeAddressPostalCode;
        private string _homeAddressStateOrProvince;
        private string _homeAddressStreet;
        private string _homeFax;
        private string _homePhone;
        private string _homeHomepage;


        #endregion

        #region Constructors
        /// <summary>
        /// The unit of work passed here owns the object, so its changes are saved or discarded when
        /// that unit of work is committed or rolled back. The body is empty because defaults for
        /// new objects are set in AfterConstruction.
        /// </summary>
        public ContactList(DevExpress.Xpo.UnitOfWork unitOfWork) : base(unitOfWork) 
        {
        }

        #endregion

        #region Properties
        /// <summary>
        /// PersistentAlias makes this property a view of the _invisible field, so criteria written
        /// against invisible are evaluated against that field and its IsDeleted column.
        /// </summary>
        [PersistentAlias("_invisible")]
        public bool invisible
        {
            get { return _invisible; }
            set { SetPropertyValue("IsDeleted", ref _invisible, value); }
        }
        /// <summary>
        /// Rebuilt on every read and never stored, so it always reflects the current first name and
        /// surname.
        /// </summary>
        [NonPersistent]
        public string FullName
        {
            get 
            {
                // string.Format writes a null argument as empty text. "Ann" and "Lee" give "Ann
                // Lee"; a missing first name with surname "Lee" gives " Lee" with a leading space;
                // if both are missing the result is a single space.
                return string.Format("{0} {1}", _firstName, _surname);
            }
        }

        /// <summary>
        /// Set for new objects in AfterConstruction; nothing in this class updates it afterwards,
        /// so it holds the creation time unless other code assigns it.
        /// </summary>
        public DateTime? _TimeStamp
        {
            get { return _timestamp; }
            set { SetPropertyValue("_TimeStamp", ref _timestamp, value); }
        }

        /// <summary>
        /// SetPropertyValue compares the old and new values and raises a change only when they
        /// differ; every setter in this class relies on that.
        /// </summary>
        public string code
        {
            get { return _code; }
            set { SetPropertyValue("code", ref _code, value); }
        }

        public string title
        {
            get { return _title; }
            set { SetPropertyValue("title", ref _title, value); }
        }
        public string firstname
        {
            get { return _firstName; }
            set { SetPropertyValue("firstname", ref _firstName, value); }
        }

        public string surname
        {
            get { return _surname; }
            set { SetPropertyValue("surname", ref _surname, value); }
        }

        public string middlename
        {
            get { return _middleName; }
            set { SetPropertyValue("middlename", ref _middleName, value); }
        }

        /// <summary>
        /// Size(254) widens this column for free-text notes; string properties without a Size
        /// attribute get XPO's default string column size.
        /// </summary>
        [Size(254)]
        public string notes
        {
            get { return _notes; }
            set { SetPropertyValue("notes", ref _notes, value); }
        }

        /// <summary>
        /// DisplayName supplies a readable caption for UI bound to this property.
        /// </summary>
        [DisplayName("Email Address")]
        public string emailAddress
        {
            get { return _emailAddress; }
            set { SetPropertyValue("emailAddress", ref _emailAddress, value); }
        }
        /// <summary>
        /// Each phone, fax, pager and mobile column in this class is capped at 50 characters by
        /// Size(50).
        /// </summary>
        [Size(50)]
        public string mobile
        {
            get { return _mobile; }
            set { SetPropertyValue("mobile", ref _mobile, value); }
        }

        [DisplayName("Company Name")]
        public string companyName
        {
            get { return _companyName; }
            set { SetPropertyValue("companyName", ref _companyName, value); }
        }

        [DisplayName("Company ABN")]
        public string companyAbn
        {
            get { return _companyAbn; }
            set { SetPropertyValue("companyAbn", ref _companyAbn, value); }
        }

        public string department
        {
            get { return _department; }
            set { SetPropertyValue("department", ref _department, value); }
        }

        [DisplayName("Job Title")]
        public string jobTitle
        {
            get { return _jobTitle; }
            set { SetPropertyValue("jobTitle", ref _jobTitle, value); }
        }

        [DisplayName("Business Address City")]
        public string businessAddressCity
        {
            get { return _businessAddressCity; }
            set { SetPropertyValue("businessAddressCity", ref _businessAddressCity, value); }
        }
        [DisplayName("Business Address Country")]
        public string businessAddressCountry
        {
            get { return _businessAddressCountry; }
            set { SetPropertyValue("businessAddressCountry", ref _businessAddressCountry, value); }
        }
        [DisplayName("Business Address Postal Code")]
        public string businessAddressPostalCode
        {
            get { return _businessAddressPostalCode; }
            set { SetPropertyValue("businessAddressPostalCode", ref _businessAddressPostalCode, value); }
        }

        [DisplayName("Business Address State or Province")]
        public string businessAddressStateOrProvince
        {
            get { return _businessAddressStateOrProvince; }
            set { SetPropertyValue("businessAddressStateOrProvince", ref _businessAddressStateOrProvince, value); }
        }

        [DisplayName("Business Address Street")]
        public string businessAddressStreet
        {
            get { return _businessAddressStreet; }
            set { SetPropertyValue("businessAddressStreet", ref _businessAddressStreet, value); }
        }
        [Size(50), DisplayName("Business Fax")]
        public string businessFax
        {
            get { return _businessFax; }
            set { SetPropertyValue("businessFax", ref _businessFax, value); }
        }

        [DisplayName("Business Phone"), Size(50)]
        public string businessPhone
        {
            get { return _businessPhone; }
            set { SetPropertyValue("businessPhone", ref _businessPhone, value); }
        }

        [DisplayName("Business Homepage")]
        public string businessHomepage
        {
            get { return _businessHomepage; }
            set { SetPropertyValue("businessHomepage", ref _businessHomepage, value); }
        }
        [Size(50), DisplayName("Business Pager")]
        public string businessPager
        {
            get { return _businessPager; }
            set { SetPropertyValue("businessPager", ref _businessPager, value); }
        }

        /// <summary>
        /// rate is a nullable number and rateType is free text; nothing here ties the two together
        /// or checks the range of rate.
        /// </summary>
        [DisplayName("Rate")]
        public double? rate
        {
            get { return _rate; }
            set { SetPropertyValue("rate", ref _rate, value); }
        }
        [DisplayName("Rate Type")]
        public string rateType
        {
            get { return _rateType; }
            set { SetPropertyValue("rateType", ref _rateType, value); }
        }
        [DisplayName("Home Address City")]
        public string homeAddressCity
        {
            get { return _homeAddressCity; }
            set { SetPropertyValue("homeAddressCity", ref _homeAddressCity, value); }
        }
        [DisplayName("Home Address Country")]
        public string homeAddressCountry
        {
            get { return _homeAddressCountry; }
            set { SetPropertyValue("homeAddressCountry", ref _homeAddressCountry, value); }
        }
        [DisplayName("Home Address Postal Code")]
        public string homeAddressPostalCode
        {
            get { return _homeAddressPostalCode; }
            set { SetPropertyValue("homeAddressPostalCode", ref _homeAddressPostalCode, value); }
        }
        [DisplayName("Home Address State or Province")]
        public string homeAddressStateOrProvince
        {
            get { return _homeAddressStateOrProvince; }
            set { SetPropertyValue("homeAddressStateOrProvince", ref _homeAddressStateOrProvince, value); }
        }
        [DisplayName("Home Address Street")]
        public string homeAddressStreet
        {
            get { return _homeAddressStreet; }
            set { SetPropertyValue("homeAddressStreet", ref _homeAddressStreet, value); }
        }
        [Size(50), DisplayName("Home Fax")]
        public string homeFax
        {
            get { return _homeFax; }
            set { SetPropertyValue("homeFax", ref _homeFax, value); }
        }
        [Size(50), DisplayName("Home Phone")]
        public string homePhone
        {
            get { return _homePhone; }
            set { SetPropertyValue("homePhone", ref _homePhone, value); }
        }
        [DisplayName("Home Homepage")]
        public string homeHomepage
        {
            get { return _homeHomepage; }
            set { SetPropertyValue("homeHomepage", ref _homeHomepage, value); }
        }
        #endregion
    }
}
