using System.Collections.Generic;
using System.ComponentModel;
using Cysalix.Data.Entity.Validation;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Cysalix.Controls.Toolkit
{
    /// <summary>
    /// Base of the objects that views bind to and validate: it tells bound controls when a
    /// property changes, and reports its Enterprise Library validation results (a property's
    /// validators carry the property's name as their ruleset) as a whole and per property, so
    /// error providers can mark the controls bound to an invalid property.
    /// </summary>
    public abstract class BaseViewDataWrapper : INotifyPropertyChanged, ISupportValidation, IDXDataErrorInfo, IDataErrorInfo
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void FirePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        [Browsable(false)]
        public bool IsValid
        {
            get { return SupportValidationHelper.IsValid(this); }
        }

        [Browsable(false)]
        public IEnumerable<string> ErrorMessages
        {
            get { return SupportValidationHelper.GetErrorMessages(this); }
        }

        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            string errorText = SupportValidationHelper.GetPropertyError(this, propertyName);
            if (!string.IsNullOrEmpty(errorText))
            {
                info.ErrorText = errorText;
                info.ErrorType = ErrorType.Critical;
            }
        }

        public void GetError(ErrorInfo info)
        {
        }

        string IDataErrorInfo.this[string propertyName]
        {
            get { return SupportValidationHelper.GetPropertyError(this, propertyName); }
        }

        string IDataErrorInfo.Error
        {
            get { return string.Empty; }
        }
    }
}
