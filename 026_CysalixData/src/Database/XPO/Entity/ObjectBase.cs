using System.Collections.Generic;
using System.ComponentModel;
using Cysalix.Data.Entity.Validation;
using Cysalix.Common.Util;
using DevExpress.Xpo;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Cysalix.Data.Database.XPO.Entity
{
    /// <summary>
    /// Contains XPO data database effects and object validation functionality for an Cysalix Desktop object.
    /// </summary>
    [NonPersistent]
    public abstract class ObjectBase : BasePersistenceObject, ISupportValidation, IDXDataErrorInfo, IDataErrorInfo
    {
        /// <summary>
        /// Initialises the ObjectBase instance
        /// </summary>
        /// <param name="unitOfWork">DevExpress database connection object.</param>
        protected ObjectBase(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
            // Intentionally blank
        }

        /// <summary>
        /// Whether the object is valid. True if the object has no error messages.
        /// </summary>
        public bool IsValid
        {
            // Runs full validation each time this is read. Nothing is cached.
            get { return SupportValidationHelper.IsValid(this); }
        }

        /// <summary>
        /// Gets a collection of all the object's error messages
        /// </summary>
        public IEnumerable<string> ErrorMessages
        {
            get { return SupportValidationHelper.GetErrorMessages(this); }
        }

        /// <summary>
        /// This is the main Implementation of Validation check.
        /// </summary>
        /// <param name="propertyName">Name of Property.</param>
        /// <param name="info">Holds the Error List.</param>
        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            // Every property error is reported as Critical. An empty string means the property has
            // no error.
            info.ErrorText = SupportValidationHelper.GetPropertyError(this, propertyName);
            info.ErrorType = ErrorType.Critical;
        }

        /// <summary>
        /// Gets Error Information
        /// </summary>
        /// <param name="info">Error Information</param>
        public void GetError(ErrorInfo info)
        {
            info.ErrorText = Error;
        }

        // IDataErrorInfo interface implementation
        public string this[string columnName]
        {
            // Returns the first validation message for the column, or an empty string when the
            // column is valid.
            get { return SupportValidationHelper.GetPropertyError(this, columnName); }
        }

        public string Error
        {
            get
            {
                // Validates the whole object again to count the messages. The text reports only
                // the count, not the individual messages.
                int numberOfErrors = EnumerableHelper.Count(ErrorMessages);
                if(numberOfErrors > 0)
                {
                    return string.Format("There are {0} error(s)", numberOfErrors);
                }
                return string.Empty;
            }
        }
    }
}
