using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Cysalix.Data.Entity.Validation;
using DevExpress.Xpo;
using DevExpress.XtraEditors.DXErrorProvider;

namespace MyData.Components.Contact.XPO
{
    [NonPersistent]
    public abstract class MyContactBaseObject : XPCustomObject, ISupportValidation, IDXDataErrorInfo, IDataErrorInfo
    {
        /// <summary>
        /// -1 marks an object that has not been saved yet. XPO replaces it with the generated key
        /// on commit.
        /// </summary>
        private int _uniqueID = -1;

        /// <summary>
        ///     Creates a new contact object
        /// </summary>
        /// <param name="unitOfWork"></param>
        protected MyContactBaseObject(UnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        /// <summary>
        ///     Invoked after AfterConstruction method of Session and used for custom-specific object initialization. This method
        ///     is invoked when an object is initially made persistent, on later construction of a persistent object in all
        ///     middle-tier servers, and on instantiation of a non-persistent object.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        ///     Gets the unique ID field.
        /// </summary>
        [Key(AutoGenerate = true), Persistent("uniqueID")]
        public int uniqueID
        {
            get { return _uniqueID; }
            set
            {
                // Setting the same value again returns early, so no change is raised and the
                // object is not marked as modified.
                int oldValue = uniqueID;
                if (oldValue == value)
                {
                    return;
                }
                _uniqueID = value;
                OnChanged("uniqueID", oldValue, value);
            }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is the dirty.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is the dirty; otherwise, <c>false</c>.
        /// </value>
        [NonPersistent]
        public bool IsDirty
        {
            get
            {
                // True for objects that are new or already queued for saving in their unit of
                // work.
                return UnitOfWork.IsObjectToSave(this) || UnitOfWork.IsNewObject(this);
            }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is a new object.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is a new object; otherwise, <c>false</c>.
        /// </value>
        [NonPersistent]
        public bool IsNewObject
        {
            get { return UnitOfWork.IsNewObject(this); }
        }

        /// <summary>
        ///     Fires the Session's OnSaving method and Validates the instance, if it IsValidationEnabled; unless the
        ///     Session's IsObjectModifying is set to true. Then thisMethod does nothing. The call also marks the instance as
        ///     modified and increments optimistic lock field.
        /// </summary>
        protected override void OnSaving()
        {
            // OnSaving, with its validation and lock handling, is skipped for objects that are not
            // dirty.
            if (IsDirty)
            {
                base.OnSaving();
            }
        }

        /// <summary>
        ///     reloads this instance from the storage if the instance is persistent and not changed. Fires the
        ///     Session.AfterReload event.
        /// </summary>
        public void Reload()
        {
            // The true argument forces a reload of this object.
            UnitOfWork.Reload(this, true);
        }

        /// <summary>
        ///     Gets the unit of work.
        /// </summary>
        /// <value>
        ///     The unit of work.
        /// </value>
        [NonPersistent]
        public UnitOfWork UnitOfWork
        {
            // The cast throws if the object was created with a Session that is not a UnitOfWork,
            // so every member that uses this needs a UnitOfWork.
            get { return ((UnitOfWork) Session); }
        }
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

        #region IDXDataErrorInfo

        /// <summary>
        ///     Gets the property error.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="info">The info.</param>
        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            info.ErrorText = SupportValidationHelper.GetPropertyError(this, propertyName);
            // Every property error is reported as Critical, whatever its source.
            info.ErrorType = ErrorType.Critical;
        }

        /// <summary>
        ///     Gets the error.
        /// </summary>
        /// <param name="info">The info.</param>
        public void GetError(ErrorInfo info)
        {
            info.ErrorText = Error;
        }

        #endregion

        #region IDataErrorInfo

        /// <summary>
        ///     Gets the <see cref="System.String" /> with the specified column name.
        /// </summary>
        /// <value></value>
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
                // This runs validation on each read, so the summary stays current but costs a full
                // validation.
                int countError = ErrorMessages.Count();
                if (countError != 0)
                {
                    // Gives only the number of errors, for example "There are 2 error(s)". The
                    // texts come from ErrorMessages.
                    return string.Format("There are {0} error(s)", countError);
                }
                return string.Empty;
            }
        }

        #endregion //IDataErrorInfo
    }
}
