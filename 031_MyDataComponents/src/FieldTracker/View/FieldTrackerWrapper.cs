/*
 * Wraps one field-tracking record for editing, passing ChangeDate, ChangedValue and Comments
 * straight through to that record. Edits are checked against the record before it through
 * Enterprise Library self-validation, in two rule sets named ChangeDate and ChangedValue. When
 * there is no previous record, only the missing-date check can fail.
 */
using System;
using Cysalix.Controls.Toolkit;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace MyData.Components.FieldTracker.View
{
    [HasSelfValidation]
    class FieldTrackerWrapper : BaseViewDataWrapper
    {
        private readonly Data.FieldTracker fieldTracker;
        private readonly Data.FieldTracker previousFieldTracker;

        /// <summary>
        /// fieldTracker is required. previousFieldTracker may be null, for instance for the first
        /// record of a field.
        /// </summary>
        public FieldTrackerWrapper(Data.FieldTracker fieldTracker, Data.FieldTracker previousFieldTracker)
        {
            if (fieldTracker == null)
            {
                throw new ArgumentNullException("fieldTracker");
            }
            this.fieldTracker = fieldTracker;
            this.previousFieldTracker = previousFieldTracker;
        }

        public Data.FieldTracker FieldTracker
        {
            get { return fieldTracker; }
        }

        public DateTime ChangeDate
        {
            get { return fieldTracker.ChangeDate; }
            set { fieldTracker.ChangeDate = value; }
        }

        public string ChangedValue
        {
            get { return fieldTracker.ChangedValue; }
            set { fieldTracker.ChangedValue = value; }
        }

        public string Comments
        {
            get { return fieldTracker.Comments; }
            set { fieldTracker.Comments = value; }
        }

        [SelfValidation(Ruleset = "ChangeDate")]
        protected void ValidateChangeDate(ValidationResults results)
        {
            // DateTime.MinValue counts as no date entered. Otherwise the date must be strictly
            // later than the previous record's date, so an equal date is rejected as well.
            if (ChangeDate == DateTime.MinValue)
            {
                string message = "Please specify the change date.";
                results.AddResult(new ValidationResult(message, this, "ChangeDate", string.Empty, null));
            }
            else if (previousFieldTracker != null && previousFieldTracker.ChangeDate >= ChangeDate)
            {
                string message = "Can't have a change date earlier than previous tracking date.";
                results.AddResult(new ValidationResult(message, this, "ChangeDate", string.Empty, null));
            }

        }

        [SelfValidation(Ruleset = "ChangedValue")]
        protected void ValidateChangedValue(ValidationResults results)
        {
            // The comparison is ordinal string equality, so values that differ only in case or
            // spacing count as a change. Two null values count as unchanged.
            if (previousFieldTracker != null && ChangedValue == previousFieldTracker.ChangedValue)
            {
                string message = "The value is not changed.";
                results.AddResult(new ValidationResult(message, this, "ChangedValue", string.Empty, null));
            }
        }

    }
}
