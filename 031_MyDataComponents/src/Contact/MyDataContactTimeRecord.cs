/*
 * Wraps one availability row together with its contact. The day properties read and write the
 * row's columns directly, so edits go straight into the table that the presenter saves. Each day
 * value is checked by an attribute-driven validator, which accepts 0 to 24 or the RDO_VALUE
 * marker.
 */
using System;
using MyData.Components.Contact.TimeAvailability;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace MyData.Components.Contact
{
    public class MyDataContactTimeRecord
    {
        private readonly IContactRecord contactRecord;
        /// <summary>
        /// Holds a reference to the table's own row, so this wrapper stops being readable once the
        /// presenter deletes that row.
        /// </summary>
        private readonly ContactTimeAvailabilityDataSet.ContactTimeAvailabiltyRow contactTimeRow;

        /// <summary>
        /// Runs only when the "ContactRecord" ruleset is validated; the constructor already rejects
        /// a null contact.
        /// </summary>
        [NotNullValidator(Ruleset = "ContactRecord", MessageTemplate = "Can not be empty")]
        public IContactRecord ContactRecord
        {
            get
            {
                return contactRecord;
            }
        }

        /// <summary>
        /// UniqueID and WeekNo have no setters: a contact's weeks are changed only through the
        /// presenter's add and remove methods.
        /// </summary>
        public int UniqueID
        {
            get
            {
                return contactTimeRow.uniqueID;
            }
        }

        public int WeekNo
        {
            get
            {
                return contactTimeRow.weekNo;
            }
        }

        /// <summary>
        /// Each day is stored as a double, so it can hold fractional hours or the RDO_VALUE marker.
        /// </summary>
        [HourAvailabilityValidator]
        public double SundayAvailability
        {
            get
            {
                return contactTimeRow.sundayAvailability;
            }
            set
            {
                contactTimeRow.sundayAvailability = value;
            }
        }

        [HourAvailabilityValidator]
        public double MondayAvailability
        {
            get
            {
                return contactTimeRow.mondayAvailability;
            }
            set
            {
                contactTimeRow.mondayAvailability = value;
            }
        }

        [HourAvailabilityValidator]
        public double TuesdayAvailability
        {
            get
            {
                return contactTimeRow.tuesdayAvailability;
            }
            set
            {
                contactTimeRow.tuesdayAvailability = value;
            }
        }

        [HourAvailabilityValidator]
        public double WednesdayAvailability
        {
            get
            {
                return contactTimeRow.wednesdayAvailability;
            }
            set
            {
                contactTimeRow.wednesdayAvailability = value;
            }
        }

        [HourAvailabilityValidator]
        public double ThursdayAvailability
        {
            get
            {
                return contactTimeRow.thursdayAvailability;
            }
            set
            {
                contactTimeRow.thursdayAvailability = value;
            }
        }

        [HourAvailabilityValidator]
        public double FridayAvailability
        {
            get
            {
                return contactTimeRow.fridayAvailability;
            }
            set
            {
                contactTimeRow.fridayAvailability = value;
            }
        }

        [HourAvailabilityValidator]
        public double SaturdayAvailability
        {
            get
            {
                return contactTimeRow.saturdayAvailability;
            }
            set
            {
                contactTimeRow.saturdayAvailability = value;
            }
        }

        /// <summary>
        /// Both arguments are required, and a null is reported with ArgumentException, not
        /// ArgumentNullException.
        /// </summary>
        public MyDataContactTimeRecord(IContactRecord contactRecord, ContactTimeAvailabilityDataSet.ContactTimeAvailabiltyRow contactTimeRow)
        {
            if (contactRecord == null)
            {
                throw new ArgumentException("contactRecord can not be null", "contactRecord");
            }
            if (contactTimeRow == null)
            {
                throw new ArgumentException("contactTimeRow can not be null", "contactTimeRow");
            }
            this.contactRecord = contactRecord;
            this.contactTimeRow = contactTimeRow;
        }
    }

    /// <summary>
    /// Lets HourAvailabilityValidator be applied as an attribute, as on the day properties; each
    /// request creates a new validator.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = true,
  Inherited = false)]
    public class HourAvailabilityValidatorAttribute : ValueValidatorAttribute
    {
        protected override Validator DoCreateValidator(Type targetType)
        {
            return new HourAvailabilityValidator();
        }
    }

    public class HourAvailabilityValidator : ValueValidator<double>
    {
        /// <summary>
        /// double.MinValue lies outside the 0 to 24 range, so it can be told apart from a real
        /// number of hours; it is matched by exact equality.
        /// </summary>
        public const double RDO_VALUE = double.MinValue;

        /// <summary>
        /// No message template and no tag are passed, and the validator is not negated. So the
        /// failure message comes from DefaultNonNegatedMessageTemplate.
        /// </summary>
        public HourAvailabilityValidator()
            : base(null, null, false)
        {

        }

        protected override string DefaultNegatedMessageTemplate
        {
            get { return "Negated can not be ture"; }
        }

        protected override string DefaultNonNegatedMessageTemplate
        {
            get { return "Valuate should between 0 to 24 or RDO"; }
        }

        /// <summary>
        /// The marker passes on exact equality, and the range is inclusive: 0 and 24 pass, while
        /// 24.5 and -1 fail. NaN fails both comparisons, so it is reported as a failure.
        /// </summary>
        protected override void DoValidate(double objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (objectToValidate == RDO_VALUE)
            {
                return;
            }
            else if (objectToValidate >= 0 && objectToValidate <= 24)
            {
                return;
            }
            else
            {
                LogValidationResult(validationResults, GetMessage(objectToValidate, key), currentTarget, key);
            }
        }
    }
}
