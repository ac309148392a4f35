/*
 * Binds a valuation start date, financial range option and optional financial year for a form. The
 * date is validated through Enterprise Library self-validation under the StartDate ruleset. Those
 * results feed both the DevExpress error provider interface and IDataErrorInfo, so per-property
 * text and the overall error count come from the same rules.
 */
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Data.Entity.Validation;
using DevExpress.XtraEditors.DXErrorProvider;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace MyData.Admin
{
    [HasSelfValidation]
    public class ValuationPeriodStartDateViewModel : ISupportValidation, IDXDataErrorInfo, IDataErrorInfo, INotifyPropertyChanged
    {
        /// <summary>
        /// Setting these auto-properties raises no PropertyChanged event; FirePropertyChanged must
        /// be called separately to notify bound controls.
        /// </summary>
        public DateTime StartDate { get; set; }
        public FinancialRangeOption FinancialRangeOption { get; set; }
        /// <summary>
        /// Nullable and not checked by the validation below.
        /// </summary>
        public int? FinancialYear { get; set; }

        #region validate Properties

        /// <summary>
        /// Only the two bounds are checked, and no date can breach both, so at most one message is
        /// added.
        /// </summary>
        [SelfValidation(Ruleset = "StartDate")]
        protected void ValidateStartDate(Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results)
        {
            // The comparison uses the SqlDateTime minimum as a DateTime. Here the minimum itself passes,
            // unlike the presenter's strict check.
            if (StartDate < SqlDateTime.MinValue.Value)
            {
                results.AddResult(
                    new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(
                        "Start date should be later than 'January 1, 1753'", this, "StartDate", string.Empty,
                        null));
            }

            // Because the time of day is included, a time later today fails, while midnight today
            // passes.
            if (StartDate > DateTime.Now)
            {
                results.AddResult(
                    new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(
                        "Start date should not be later than today", this, "StartDate", string.Empty, null));
            }
        }

        public bool IsValid
        {
            get { return SupportValidationHelper.IsValid(this); }
        }

        public System.Collections.Generic.IEnumerable<string> ErrorMessages
        {
            get { return SupportValidationHelper.GetErrorMessages(this); }
        }

        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            info.ErrorText = SupportValidationHelper.GetPropertyError(this, propertyName);
            // Any property error is marked Critical, even when its text is empty.
            info.ErrorType = ErrorType.Critical;
        }

        public void GetError(ErrorInfo info)
        {
            // Only the summary count from Error is reported, not the individual messages.
            info.ErrorText = Error;
        }

        public string this[string columnName]
        {
            get
            {
                return SupportValidationHelper.GetPropertyError(this, columnName);
            }
        }

        public string Error
        {
            get
            {
                // Example: two failing messages give "There are 2 error(s)"; none gives an empty
                // string, meaning no error.
                var validationErrorCounts = EnumerableHelper.Count(ErrorMessages);
                if (validationErrorCounts != 0)
                {
                    return string.Format("There are {0} error(s)", validationErrorCounts);
                }

                return string.Empty;
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check avoids a NullReferenceException when no handler is attached.
        /// </summary>
        protected internal void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
