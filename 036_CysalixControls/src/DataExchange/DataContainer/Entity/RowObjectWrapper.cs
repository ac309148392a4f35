/*
 * Presents an IRow to data binding and DevExpress editors as an object whose properties are the
 * supplied descriptors, and reports validation errors for each property. The constructor builds an
 * ErrorCache that validates every named column, then forwards the row's change notifications as
 * PropertyChanged. The cache runs validation again on each row change, so the IDataErrorInfo
 * indexer, Error and the IDXDataErrorInfo members read results for the row's current values.
 * Property reads and writes go through the descriptors, which receive this wrapper as their owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Data.Entity.Validation;
using Cysalix.DataExchange.Core;
using DevExpress.XtraEditors.DXErrorProvider;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Cysalix.Controls.DataExchange.DataContainer.Entity
{
    public class RowObjectWrapper : ICustomTypeDescriptor, IDXDataErrorInfo, IDataErrorInfo, INotifyPropertyChanged , ISupportValidation
    {

        private readonly ErrorCache errorCache;
        private readonly PropertyDescriptorCollection properties;
        private readonly IRow row;

        public RowObjectWrapper(IRow row, PropertyDescriptorCollection properties)
        {
            this.row = row;
            this.properties = properties;

            // The descriptor names decide which columns the cache validates; each name is looked
            // up through row.Owner.
            var propertyNames = properties.Cast<PropertyDescriptor>().Select(p => p.Name).ToArray();

            // Building the cache here attaches its handler to row.PropertyChanged ahead of the
            // wrapper's own handler below, and the explicit refresh fills it for the values the
            // row holds when wrapped, since no change event has fired yet.
            errorCache = new ErrorCache(row, propertyNames);
            errorCache.RefreshCache();

            row.PropertyChanged += RowOnPropertyChanged;
        }

        private void RowOnPropertyChanged(object sender, SimplePropertyChangedEventArgs<object> arg)
        {
            FirePropertyChanged(arg.PropertyName);
        }

        /// <summary>
        /// Rebuilds the cache on demand, outside the row-change path that refreshes it
        /// automatically.
        /// </summary>
        public void RefreshErrors()
        {
            errorCache.RefreshCache();
        }
        public IRow Row
        {
            get { return row; }            
        }
        
        #region ICustomTypeDescriptor Members

        public AttributeCollection GetAttributes()
        {
            return null;
        }

        public string GetClassName()
        {
            return "RowObjectWrapper";
        }

        public string GetComponentName()
        {
            return "RowObjectWrapper";
        }

        public TypeConverter GetConverter()
        {
            return null;
        }

        public EventDescriptor GetDefaultEvent()
        {
            return null;
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return null;
        }

        public object GetEditor(Type editorBaseType)
        {
            return null;
        }

        public EventDescriptorCollection GetEvents()
        {
            return null;
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return null;
        }

        /// <summary>
        /// Both overloads ignore attribute filters and return the same collection passed to the
        /// constructor.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return properties;
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return properties;
        }

        /// <summary>
        /// Descriptors receive this wrapper as their component, which the getters and setters built
        /// in TableToEntityHelper cast back to RowObjectWrapper.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

   
        #endregion



        #region IDataErrorInfo

        /// <summary>
        /// Returns an empty string for a valid column or a name the cache never saw, otherwise only
        /// the first message of that column; for example, two failed validators on one column give
        /// just the first one's message.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                if (errorCache.IsPropertyValid(columnName))
                {
                    return string.Empty;
                }
                else
                {
                    return errorCache.GetPropertyErrors(columnName).ErrorMessages[0];
                }
            }
        }

        [Browsable(false)]
        public string Error
        {
            get
            {
                // Counts properties, not messages: two invalid columns carrying three messages in
                // total yield "There are 2 error(s)".
                var errorPropertyCount = errorCache.GetPropertiesInError().Count();

                if (errorPropertyCount > 0)
                    return string.Format("There are {0} error(s)", errorPropertyCount);
                return string.Empty;
            }
        }
        #endregion

      

        #region IDXDataErrorInfo
        /// <summary>
        /// Reuses the indexer's text, and ErrorType is set to Critical whether or not that text is
        /// empty.
        /// </summary>
        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            var errorText = this[propertyName];
            info.ErrorText = errorText;
            info.ErrorType = ErrorType.Critical;

        }

        public virtual void GetError(ErrorInfo info)
        {
            info.ErrorText = Error;
        }
        #endregion
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called with the row's property name, so bound controls refresh just that property.
        /// </summary>
        protected internal void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region ISupportValidation
        public bool IsValid
        {
            get { return SupportValidationHelper.IsValid(this); }
        }

        public IEnumerable<string> ErrorMessages
        {
            get { return SupportValidationHelper.GetErrorMessages(this); }
        }
        #endregion

        #region nested classes

        /// <summary>
        /// Keeps, per property name, the failed validation messages from the last refresh; a key
        /// exists only for a property that was invalid.
        /// </summary>
        private class ErrorCache
        {
            private readonly IRow row;
            private readonly IEnumerable<string> propertyNames;

            private readonly Dictionary<string, ErrorInfo> errors;

            public ErrorCache(IRow row, IEnumerable<string> propertyNames)
            {
                this.row = row;
                this.propertyNames = propertyNames;
                errors = new Dictionary<string, ErrorInfo>();
                this.row.PropertyChanged += RowOnPropertyChanged;
            }

            private void RowOnPropertyChanged(object sender, SimplePropertyChangedEventArgs<object> arg)
            {
                RefreshCache();
            }

            #region public
            public void RefreshCache()
            {
                // Clearing first drops entries for properties that have since become valid.
                errors.Clear();

                foreach (var propertyName in propertyNames)
                {
                    var column = row.Owner[propertyName];
                    var results = row.Validate(column);

                    if (!results.IsValid)
                    {
                        // Create does not return null here, because this line is reached only when
                        // results are invalid.
                        errors.Add(propertyName, ErrorInfo.Create(results));
                    }
                }
            }

            public bool IsPropertyValid(string propertyName)
            {
                return !errors.ContainsKey(propertyName);
            }

            public ErrorInfo GetPropertyErrors(string propertyName)
            {
                // Gives null for a valid property rather than an empty ErrorInfo.
                return IsPropertyValid(propertyName) ? null : errors[propertyName];
            }

            public IEnumerable<string> GetPropertiesInError()
            {
                return errors.Keys;
            }
            #endregion

            #region Nested type: ErrorInfo

            public class ErrorInfo
            {
                private readonly string[] errorMessages;

                private ErrorInfo(IEnumerable<ValidationResult> results)
                {
                    errorMessages = results.Select(result => result.Message).ToArray();

                }

                public string[] ErrorMessages
                {
                    get { return errorMessages; }
                }

                /// <summary>
                /// Returns null for valid results, so an ErrorInfo is built only from a failed
                /// validation.
                /// </summary>
                internal static ErrorInfo Create(ValidationResults results)
                {
                    if (!results.IsValid)
                    {
                        return new ErrorInfo(results);
                    }
                    return null;
                }
            }

            #endregion
        }
        #endregion

    }

    
}
