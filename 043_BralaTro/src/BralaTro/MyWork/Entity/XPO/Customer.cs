/*
 * Persistent customer record holding name, phone, email and home and business address fields, plus
 * an aggregated collection of CustomerNotification records. Validation is declared per property
 * with Enterprise Library attributes, each in a ruleset named after its property, so callers can
 * validate one field at a time by ruleset name. The optional fields pair a format rule with a
 * negated not-empty rule under Or composition, so a blank value passes while a filled one must
 * match. The self-validation methods add the cross-field rule that a given name or a surname must
 * be filled.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Cysalix.Data.Entity.Validation;
using NotEmptyValidatorAttribute = Cysalix.Data.Entity.Validation.VABValidators.NotEmptyValidatorAttribute;

namespace MyData.MyWork.Entity.XPO
{
    /// <summary>
    /// Summary: This class represents a customer.     
    ///    <para />
    /// Responsibilities: This class will be the handler for a customer it will hold not to the personal information of the customer but also keep track of multiple communications with the customer.   
    /// </summary>
    [HasSelfValidation]
    public partial class Customer : MyWorkBaseObject
    {
        private string givenName;
        private string surname;
        private string businessNumber;
        private string homeNumber;
        private string mobileNumber;
        private string faxNumber;
        private string emailAddress1;
        private string emailAddress2;
        private string homeStreetNumber;
        private string homeStreetName;
        private string homeSuburb;
        private string homeState;
        private string homePostCode;
        private string businessStreetNumber;
        private string businessStreetName;
        private string businessSuburb;
        private string businessState;
        private string businessPostCode;


        public Customer(UnitOfWork unitOfWork) : base(unitOfWork) { }


        /// <summary>
        /// Override to perform processing after a new instance has been created.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();

        }
        
        /// <summary>
        /// Exposes the inherited ID under the display name ID. It is not persisted, so no separate
        /// column is kept in step with it.
        /// </summary>
        [DisplayName("ID")]
        [NonPersistent]
        public int CustomerID
        {
            get
            {
                return ID;
            }
        }
        /// <summary>
        /// Joins the two parts with one space; a null part adds nothing. With only a given name the
        /// result ends in a trailing space, and with neither part it is a single space.
        /// </summary>
        public string Name
        {
            get
            {
                return givenName + " " + surname;
            }
        }

        [DisplayName("First Name")]        
        public string GivenName
        {
            get
            {
                return givenName;
            }
            set
            {
                SetPropertyValue("GivenName", ref givenName, value);
            }
        }
        public string Surname
        {
            get
            {
                return surname;
            }
            set
            {
                SetPropertyValue("Surname", ref surname, value);
            }
        }

        /// <summary>
        /// The anchored pattern accepts only digits, parentheses, slash, plus, space and hyphen, so
        /// a value containing any letter fails. Because of the Or composition with the negated
        /// not-empty rule, a blank value is still accepted. The same three-attribute combination is
        /// repeated on the other phone fields, each with its own ruleset.
        /// </summary>
        [DisplayName("Business Number")]
        [RegexValidator(@"^([0-9\(\)\/\+ \-]*)$", Ruleset = "BusinessNumber", MessageTemplate = "The phone number doesn't match australian phone number format")]
        [ValidatorComposition(CompositionType.Or, Ruleset = "BusinessNumber")]
        [NotEmptyValidator(Negated = true, Ruleset = "BusinessNumber")]
        public string BusinessNumber
        {
            get
            {
                return businessNumber;
            }
            set
            {
                SetPropertyValue("BusinessNumber", ref businessNumber, value);
            }
        }

        /// <summary>
        /// Same rule as BusinessNumber, checked under the HomeNumber ruleset.
        /// </summary>
        [RegexValidator(@"^([0-9\(\)\/\+ \-]*)$", Ruleset = "HomeNumber", MessageTemplate = "The phone number doesn't match australian phone number format")]
        [DisplayName("Home Number")]
        [ValidatorComposition(CompositionType.Or, Ruleset = "HomeNumber")]
        [NotEmptyValidator(Negated = true, Ruleset = "HomeNumber")]
        public string HomeNumber
        {
            get
            {
                return homeNumber;
            }
            set
            {
                SetPropertyValue("HomeNumber", ref homeNumber, value);
            }
        }

        /// <summary>
        /// Same rule as BusinessNumber, checked under the MobileNumber ruleset.
        /// </summary>
        [DisplayName("Mobile Number")]
        [RegexValidator(@"^([0-9\(\)\/\+ \-]*)$", Ruleset = "MobileNumber", MessageTemplate = "The phone number doesn't match australian phone number format")]
        [ValidatorComposition(CompositionType.Or, Ruleset = "MobileNumber")]
        [NotEmptyValidator(Negated = true, Ruleset = "MobileNumber")]
        public string MobileNumber
        {
            get
            {
                return mobileNumber;
            }
            set
            {
                SetPropertyValue("MobileNumber", ref mobileNumber, value);
            }
        }

        /// <summary>
        /// Same rule as BusinessNumber, checked under the FaxNumber ruleset.
        /// </summary>
        [RegexValidator(@"^([0-9\(\)\/\+ \-]*)$", Ruleset = "FaxNumber", MessageTemplate = "The phone number doesn't match australian phone number format")]
        [DisplayName("Fax Number")]
        [ValidatorComposition(CompositionType.Or, Ruleset = "FaxNumber")]
        [NotEmptyValidator(Negated = true, Ruleset = "FaxNumber")]
        public string FaxNumber
        {
            get
            {
                return faxNumber;
            }
            set
            {
                SetPropertyValue("FaxNumber", ref faxNumber, value);
            }
        }


        /// <summary>
        /// Unlike the phone pattern, this email pattern has no ^ or $ anchors. Any value that
        /// contains an address-shaped part matches, even with other text around it, and a blank
        /// value passes through the negated not-empty rule.
        /// </summary>
        [DisplayName("Email_1")]
        [RegexValidator(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*", Ruleset = "EmailAddress1", MessageTemplate = "Invalid email address")]
        [ValidatorComposition(CompositionType.Or, Ruleset = "EmailAddress1")]
        [NotEmptyValidator(Negated = true, Ruleset = "EmailAddress1")]
        public string EmailAddress1
        {
            get
            {
                return emailAddress1;
            }
            set
            {
                SetPropertyValue("EmailAddress1", ref emailAddress1, value);
            }
        }

        /// <summary>
        /// Same rule as EmailAddress1, checked under the EmailAddress2 ruleset.
        /// </summary>
        [DisplayName("Email_2")]
        [RegexValidator(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*", Ruleset = "EmailAddress2", MessageTemplate = "Invalid email address")]
        [ValidatorComposition(CompositionType.Or, Ruleset = "EmailAddress2")]
        [NotEmptyValidator(Negated = true, Ruleset = "EmailAddress2")]
        public string EmailAddress2
        {
            get
            {
                return emailAddress2;
            }
            set
            {
                SetPropertyValue("EmailAddress2", ref emailAddress2, value);
            }
        }

        
        [DisplayName("Home Street Number")]
        public string HomeStreetNumber
        {
            get
            {
                return homeStreetNumber;
            }
            set
            {
                SetPropertyValue("HomeStreetNumber", ref homeStreetNumber, value);
            }
        }
        /// <summary>
        /// The column size and the validator both cap the value at 1000 characters, so a
        /// 1001-character name fails validation instead of reaching the database. The Or
        /// composition still lets a blank value through.
        /// </summary>
        [Size(1000)]
        [StringLengthValidator(0, 1000, Ruleset = "HomeStreetName", MessageTemplate = "Street name could not over 1000 characters")]
        [ValidatorComposition(CompositionType.Or, Ruleset = "HomeStreetName")]
        [DisplayName("Home Street Name")]
        [NotEmptyValidator(Negated = true, Ruleset = "HomeStreetName")]
        public string HomeStreetName
        {
            get
            {
                return homeStreetName;
            }
            set
            {
                SetPropertyValue("HomeStreetName", ref homeStreetName, value);
            }
        }

        [DisplayName("Home Suburb")]
        public string HomeSuburb
        {
            get
            {
                return homeSuburb;
            }
            set
            {
                SetPropertyValue("HomeSuburb", ref homeSuburb, value);
            }
        }

        [DisplayName("Home State")]
        public string HomeState
        {
            get
            {
                return homeState;
            }
            set
            {
                SetPropertyValue("HomeState", ref homeState, value);
            }
        }

        [DisplayName("Home Post Code")]
        public string HomePostCode
        {
            get
            {
                return homePostCode;
            }
            set
            {
                SetPropertyValue("HomePostCode", ref homePostCode, value);
            }
        }

        [DisplayName("Business Street Number")]
        public string BusinessStreetNumber
        {
            get
            {
                return businessStreetNumber;
            }
            set
            {
                SetPropertyValue("BusinessStreetNumber", ref businessStreetNumber, value);
            }
        }

        /// <summary>
        /// Same 1000-character cap and blank allowance as HomeStreetName, checked under the
        /// BusinessStreetName ruleset.
        /// </summary>
        [Size(1000)]
        [StringLengthValidator(0, 1000, Ruleset = "BusinessStreetName", MessageTemplate = "Street name could not over 1000 characters")]
        [ValidatorComposition(CompositionType.Or, Ruleset = "BusinessStreetName")]
        [DisplayName("Business Street Name")]
        [NotEmptyValidator(Negated = true, Ruleset = "BusinessStreetName")]
        public string BusinessStreetName
        {
            get
            {
                return businessStreetName;
            }
            set
            {
                SetPropertyValue("BusinessStreetName", ref businessStreetName, value);
            }
        }

        [DisplayName("Business Suburb")]
        public string BusinessSuburb
        {
            get
            {
                return businessSuburb;
            }
            set
            {
                SetPropertyValue("BusinessSuburb", ref businessSuburb, value);
            }
        }

        [DisplayName("Business State")]
        public string BusinessState
        {
            get
            {
                return businessState;
            }
            set
            {
                SetPropertyValue("BusinessState", ref businessState, value);
            }
        }

        [DisplayName("Business Post Code")]
        public string BusinessPostCode
        {
            get
            {
                return businessPostCode;
            }
            set
            {
                SetPropertyValue("BusinessPostCode", ref businessPostCode, value);
            }
        }


        /// <summary>
        /// Aggregated, so the customer's notifications are deleted together with the customer.
        /// </summary>
        [Association]
        [DisplayName("Customer Requests")]
        [Aggregated]
        public XPCollection<CustomerNotification> Notifications
        {
            get
            {
                return GetCollection<CustomerNotification>("Notifications");
            }
        }

        #region Self Validation

        /// <summary>
        /// Runs under the GivenName ruleset, so the both-names-empty check also fires when only the
        /// given name is validated.
        /// </summary>
        [SelfValidation(Ruleset = "GivenName")]
        protected void ValidateCustomerGivenName(ValidationResults results)
        {
            // Fails only when both names are null or empty. A customer with only a surname passes.
            // The non-short-circuit & evaluates both checks, which has no other effect here.
            if (string.IsNullOrEmpty(GivenName) & string.IsNullOrEmpty(Surname))
            {
                results.AddResult(new ValidationResult("Please at least input the surname or given name", this, "GivenName", string.Empty, null, null));
            }
        }

        /// <summary>
        /// Runs the same check under the Surname ruleset. Its result is still reported against the
        /// GivenName key, so a form shows the message beside the given name field whichever ruleset
        /// was run.
        /// </summary>
        [SelfValidation(Ruleset = "Surname")]
        protected void ValidateCustomerSurname(ValidationResults results)
        {
            if (string.IsNullOrEmpty(GivenName) & string.IsNullOrEmpty(Surname))
            {
                results.AddResult(new ValidationResult("Please at least input the surname or given name", this, "GivenName", string.Empty, null, null));
            }
        }
        #endregion
    }
}
