/*
 * Holds an original WDV fixed at construction, plus an editable disposed WDV and disposal
 * percentage, and reports errors on them to DevExpress editors and standard data binding. Each
 * setter raises PropertyChanged so bound controls can refresh. The HasSelfValidation and
 * SelfValidation attributes mark the two protected methods as Enterprise Library self-validation
 * rules, each under a ruleset named after the property it checks. IsValid, ErrorMessages, the
 * indexer and GetPropertyError each ask SupportValidationHelper on every call.
 */
using Cysalix.Data.Entity.Validation;
using DevExpress.XtraEditors.DXErrorProvider;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using System;
using System.ComponentModel;

namespace MyData.Components.CapitalWork.OverrideWDVDisposalPercentage
{
    [HasSelfValidation]
    public class WDVDisposalPercentageViewModel : ISupportValidation, IDXDataErrorInfo, IDataErrorInfo, INotifyPropertyChanged
    {
        private double _disposalWDVPercentage;
        private double disposedWDV;
        private double _originalWDV;

        public WDVDisposalPercentageViewModel(double originalWDV)
        {
            // The original value has no setter, so it stays the upper bound for DisposedWDV for
            // the whole life of the object.
            _originalWDV = originalWDV;
        }

        public double OriginalWDV
        {
            get { return _originalWDV; }
        }

        public double DisposalWdvPercentage
        {
            get { return _disposalWDVPercentage; }
            set
            {
                _disposalWDVPercentage = value;
                FirePropertyChanged("DisposalWdvPercentage");
            }
        }

        public double DisposedWDV
        {
            get { return disposedWDV; }
            set
            {
                disposedWDV = value;
                FirePropertyChanged("DisposedWDV");
            }
        }

        /// <summary>
        /// Both checks can fire together only when the original WDV is negative: with original -5
        /// and disposed -2, the value is both greater than the original and below 0.
        /// </summary>
        [SelfValidation(Ruleset = "DisposedWDV")]
        protected void ValidateWDV(ValidationResults results)
        {
            // A value equal to the original is allowed: with original 1000, a disposed value of
            // 1000 passes and 1000.01 fails.
            if (DisposedWDV > _originalWDV)
            {
                var message = string.Format("Disposed WDV cannot be greater than original WDV");
                results.AddResult(new ValidationResult(message, this, "DisposedWDV", string.Empty, null));
            }

            if (DisposedWDV < 0.0)
            {
                results.AddResult(new ValidationResult("Disposed WDV cannot be less than 0", this, "DisposedWDV", string.Empty, null));
            }
        }

        [SelfValidation(Ruleset = "DisposalWdvPercentage")]
        protected void ValidateWDVDisposalPercentage(ValidationResults results)
        {
            // Both bounds are inclusive, so 0 and 100 pass while -0.1 and 100.5 fail. The
            // percentage is not checked against DisposedWDV here.
            if (DisposalWdvPercentage < 0.0 || DisposalWdvPercentage > 100.0)
            {
                results.AddResult(new ValidationResult("Disposed % must be within the range from 0 to 100", this, "DisposalWdvPercentage", string.Empty, null));
            }
        }

        /// <summary>
        /// Returns true if there are no validation errors
        /// </summary>
        public bool IsValid
        {
            get { return SupportValidationHelper.IsValid(this); }
        }

        /// <summary>
        /// Returns a collection of validation error messages
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> ErrorMessages
        {
            get { return SupportValidationHelper.GetErrorMessages(this); }
        }

        #region IDXDataErrorInfo Members

        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            info.ErrorText = SupportValidationHelper.GetPropertyError(this, propertyName);
            // ErrorType is set to Critical whether or not a message was found for the property.
            info.ErrorType = ErrorType.Critical;
        }
        public void GetError(ErrorInfo info)
        {
            // The object-level error shows only the count summary from Error, not the individual
            // messages.
            info.ErrorText = Error;
        }
        #endregion

        #region IDataErrorInfo Members

        /// <summary>
        /// Gets the error message for the property with the given name.
        /// </summary>
        public string this[string columnName]
        {
            get { return SupportValidationHelper.GetPropertyError(this, columnName); }
        }


        /// <summary>
        /// Gets a summary of how many validation errors the object has, or an empty string if it has none.
        /// </summary>
        public string Error
        {
            get
            {
                // The count becomes the summary text: for example, two messages give "There are 2
                // error(s)".
                int errorCount = Cysalix.Common.Util.EnumerableHelper.Count(ErrorMessages);

                if (errorCount > 0)
                {
                    return String.Format("There are {0} error(s)", errorCount);
                }
                else
                {
                    return String.Empty;
                }
            }
        }
        #endregion IDataErrorInfo Members

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected internal void FirePropertyChanged(string propertyName)
        {
            // When there are no subscribers, nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
