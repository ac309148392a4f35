/*
 * View model for disposing part of a capital work. The constructor fixes the original RV, original
 * network measure, residual percentage and capital addition. The disposed RV, disposed network
 * measure and disposal percentage are edited, and each setter raises PropertyChanged.
 * Self-validation methods, one ruleset per edited property, check those values against the fixed
 * ones. The ISupportValidation, IDXDataErrorInfo and IDataErrorInfo members pass error queries to
 * SupportValidationHelper so bound editors can show the messages.
 */
using System;
using System.Collections.Generic;
using Cysalix.Data.Entity.Validation;
using DevExpress.XtraEditors.DXErrorProvider;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Cysalix.Common.Util;

using System.ComponentModel;

namespace MyData.Components.CapitalWork.DisposalPercentage
{
    /// <summary>
    /// Lets the Enterprise Library validation block find the [SelfValidation] methods of this
    /// class.
    /// </summary>
    [HasSelfValidation]
    public class DisposalCapitalWorkViewModel : ISupportValidation, IDXDataErrorInfo, IDataErrorInfo, INotifyPropertyChanged
    {
        private double _disposedRV;
        private double _disposedNetworkMeasure;
        private double _disposalPercentage;
        private readonly double _originalRV;
        private readonly double _originalNetworkMeasure;
        private readonly double _residualPercentage;
        private readonly double _capitalAddition;
        

        public DisposalCapitalWorkViewModel(
            double originalRV, 
            double originalNetworkMeasure, 
            double residualPercentage, 
            double capitalAddition)
        {
            _originalRV = originalRV;
            _originalNetworkMeasure = originalNetworkMeasure;
            _residualPercentage = residualPercentage;
            _capitalAddition = capitalAddition;
        }

        public double DisposedRV
        {
            get
            {
                return _disposedRV;
            }
            set
            {
                _disposedRV = value;
               
                // The setters do not compare with the old value, so assigning the same number
                // still raises PropertyChanged.
                FirePropertyChanged("DisposedRV");
            }
        }

        public double DisposedNetWorkMeasure
        {
            get { return _disposedNetworkMeasure;}
            set
            {
                _disposedNetworkMeasure = value;
                FirePropertyChanged("DisposedNetWorkMeasure");
            }
        }

        public double OriginalRV
        {
            get { return _originalRV; }
        }

        public double OriginalNetworkMeasure
        {
            get { return _originalNetworkMeasure;}
        }

        public double ResidualPercentage
        {
            get { return _residualPercentage; }
        }

        public double ResidualValue
        {
            // Derived on each read, not stored: a residual of 10 (percent) on an original RV of
            // 50000 gives (10 / 100) * 50000 = 5000.
            get { return (_residualPercentage / 100) * _originalRV; }
        }

        public double CapitalAddition
        {
            get { return _capitalAddition; }
        }

        public double DisposalPercentage
        {
            get { return _disposalPercentage;}
            set 
            { 
                _disposalPercentage = value;
              
                FirePropertyChanged("DisposalPercentage");
            }
        }


        #region Validations
        [SelfValidation(Ruleset = "DisposedRV")]
        protected void ValidateRV(ValidationResults results)
        {
            // Upper bound for the disposed RV: an original RV of 50000 with a 10% residual allows
            // up to 50000 - 5000 = 45000, so 46000 fails and 45000 passes.
            var originalMinusResidual = _originalRV - ResidualValue;

            if (DisposedRV > originalMinusResidual)
            {
                var message = string.Format(
                    "Disposed RV cannot be greater than ${0} (original RV - residual value)",
                    originalMinusResidual);
                results.AddResult(new ValidationResult(message, this, "DisposedRV", string.Empty, null));
            }

            // Checked independently of the upper bound; each failing check adds its own result, so
            // one value can produce two messages.
            if (DisposedRV < 0)
            {
                results.AddResult(new ValidationResult("Disposed RV cannot be less than 0", this, "DisposedRV",
                                                       string.Empty, null));
            }
        }

        [SelfValidation(Ruleset = "DisposedNetWorkMeasure")]
        protected void ValidateNetworkMeasure(ValidationResults results)
        {
            if (DisposedNetWorkMeasure < 0)
            {
                results.AddResult(new ValidationResult("Disposed network measure cannot be less than 0", this,
                                                       "DisposedNetWorkMeasure", string.Empty, null));
            }
            // Both limits are inclusive: 0 and exactly the original network measure pass, and only
            // values outside that range add a result.
            if (DisposedNetWorkMeasure > OriginalNetworkMeasure)
            {
                results.AddResult(new ValidationResult("Disposed network measure cannot be greater than original network measure", this,
                                                       "DisposedNetWorkMeasure", string.Empty, null));
            }

        }

        [SelfValidation(Ruleset = "DisposalPercentage")]
        protected void ValidateDisposalPercentage(ValidationResults results)
        {
            // Inclusive range: 0 and 100 pass, while -0.5 or 100.5 add the error.
            if (DisposalPercentage < 0 || DisposalPercentage > 100)
            {
                results.AddResult(new ValidationResult("Disposal % must be within the range 0 to 100", this,
                                                       "DisposalPercentage", string.Empty, null));
            }
        }
        #endregion

        #region ISupportValidation Members
        public bool IsValid
        {
            get { return SupportValidationHelper.IsValid(this); }
        }

        public IEnumerable<string> ErrorMessages
        {
            get { return SupportValidationHelper.GetErrorMessages(this); }
        }
        #endregion

        #region IDXDataErrorInfo Members
        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            // ErrorType is set to Critical whatever the returned text is.
            info.ErrorText = SupportValidationHelper.GetPropertyError(this, propertyName);
            info.ErrorType = ErrorType.Critical;
        }

        /// <summary>
        /// Whole-object error for the DevExpress provider, reusing the summary built by Error.
        /// </summary>
        public void GetError(ErrorInfo info)
        {
            info.ErrorText = Error;
        }

        public string this[string columnName]
        {
            get
            {
                // IDataErrorInfo per-column error, taken from the same helper as GetPropertyError
                // so both binding paths report the same text.
                return SupportValidationHelper.GetPropertyError(this, columnName);
            }
        }

        public string Error
        {
            get
            {
                // Two messages give "There are 2 error(s)", and none gives an empty string, which
                // IDataErrorInfo consumers read as no error.
                int count = EnumerableHelper.Count(ErrorMessages);
                return count == 0 ? String.Empty : String.Format("There are {0} error(s)", count);
            }
        }
        #endregion

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Callable from derived classes and this assembly; the null check skips raising when there
        /// are no subscribers.
        /// </summary>
        protected internal void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
