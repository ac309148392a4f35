/*
 * Backs the input for a single new value. The value is a critical error when it is empty, or when
 * it matches any entry in the restricted list passed to the constructor, ignoring case. DevExpress
 * editors read the error through the IDXDataErrorInfo methods, and changes to NewValue are
 * announced through PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors.DXErrorProvider;

namespace MyData.Components.AssetSplit.Views.NewValue
{
    public class NewValueDataContext : IDXDataErrorInfo, INotifyPropertyChanged
    {
        public NewValueDataContext(IEnumerable<string> restrictedValues)
        {
            RestrictedValues = restrictedValues;
        }

        private string newValue;

        public IEnumerable<string> RestrictedValues { get; private set; }

        public string NewValue
        {
            get { return newValue; }
            set
            {
                // A null assignment always passes through and raises the event, even when the
                // value was already null; equal non-null values return early.
                if (value != null && value.Equals(newValue))
                    return;
                newValue = value;
                FirePropertyChanged("NewValue");
            }
        }

        
        public bool IsNewValueValid
        {
            get { return CheckIfNewValueIsValid(); }
        }

        /// <summary>
        /// Only NewValue is checked, and other properties leave info unchanged. The error type is
        /// set to critical even when the error text is empty.
        /// </summary>
        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            if (propertyName == "NewValue")
            {
                info.ErrorText = validateNewValue();
                info.ErrorType = ErrorType.Critical;
            }
        }

        private string validateNewValue()
        {
            // Emptiness is tested first because CheckIfNewValueIsValid treats an empty value as
            // valid.
            if (String.IsNullOrEmpty(NewValue))
            {
                return "Can not be empty.";
            }

            if (!CheckIfNewValueIsValid())
            {
                return String.Format("{0} already exists. Can not have duplicate asset IDs.", NewValue);
            }

            return String.Empty;
        }

        public void GetError(ErrorInfo info)
        {
            info.ErrorType = ErrorType.Critical;
            info.ErrorText = validateNewValue();
        }

        /// <summary>
        /// Uses an ordinal match that ignores case, so with restricted value "AB1" the input "ab1"
        /// is rejected. Returns true for null or empty input.
        /// </summary>
        private bool CheckIfNewValueIsValid()
        {
            if (!String.IsNullOrEmpty(NewValue))
            {
                foreach (string item in RestrictedValues)
                {
                    bool ignoreCaseIsEqual = String.Equals(item, NewValue, StringComparison.OrdinalIgnoreCase);
                    if (ignoreCaseIsEqual)
                    {
                        return false;
                    }
                }
            }

            return true;
        }


        public event PropertyChangedEventHandler PropertyChanged;

        protected void FirePropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
