/*
 * Edits the audit fields of one asset DataRow. The constructor keeps the row and the current user
 * and reads originalAssetID once. After that, each setter ignores an unchanged value, stores the
 * new one in its field and writes it to the matching row column. Getters return the cached fields,
 * except AssetUniqueId, which reads the row. The audit comment is prefixed with the user name, and
 * a self-validation requires it to be set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Data.Entity.Validation;
using DevExpress.XtraEditors.DXErrorProvider;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Cysalix.Controls.AuditControl
{
    [HasSelfValidation]
    public class AuditViewModel : IAuditViewModel, ISupportValidation, IDXDataErrorInfo, System.ComponentModel.INotifyPropertyChanged
    {
        #region Members
        /// <summary>
        /// Shared with the caller rather than copied here, so every setter write changes the
        /// caller's row directly.
        /// </summary>
        private readonly DataRow _assetDataRow;
        private string _auditComment;
        private string _originalAssetId;
        private string _changeReason;
        private string _changeType;
        private string _impact;
        private string _valuer;
        private string _valuerFirm;
        private DateTime? _valuerValuationDate;
        private readonly string _currentUser;
        #endregion


        #region Constructor
        public AuditViewModel(DataRow impairedRow, string currentUser)
        {
            _assetDataRow = impairedRow;
            // Only originalAssetID is read at construction. The other fields start null, so their
            // getters return null until set, even if the row already holds values.
            _originalAssetId = _assetDataRow.GetPropertyValue<string>("originalAssetID");
            _currentUser = currentUser;
        } 
        #endregion

        #region Public Properties
        /// <summary>
        /// Unique Id of the asset
        /// </summary>
        public int AssetUniqueId
        {
            get
            {
                // Read from the row on every call, so it reflects any later change to the uniqueID
                // column.
                return _assetDataRow.GetPropertyValue<int>("uniqueID");
            }
        }
        /// <summary>
        /// User specified audit comment
        /// </summary>
        public string AuditComment
        {
            get { return _auditComment; }
            set
            {
                // An equal value returns early and the row is not rewritten; the comparison is
                // against the stored, already prefixed text.
                if (_auditComment == value)
                {
                    return;
                }
                _auditComment = value;

                // Prefix username to audit comment
                if (!string.IsNullOrEmpty(_currentUser) && (_auditComment == null
                    || !_auditComment.StartsWith(string.Format("[{0}]: ", _currentUser), StringComparison.Ordinal)))
                {
                    _auditComment = string.Format("[{0}]: {1}", _currentUser, _auditComment);
                }

                // The row receives the prefixed text, not the value the caller passed.
                _assetDataRow.SetPropertyValue("auditComment", _auditComment);
            }
        }

        public string OriginalAssetID
        {
            get { return _originalAssetId; }
            set
            {
                if (_originalAssetId == value)
                {
                    return;
                }
                _originalAssetId = value;

                _assetDataRow.SetPropertyValue("originalAssetID", _originalAssetId);
            }
        }
        public string ChangeReason
        {
            get { return _changeReason; }
            set
            {
                if (_changeReason == value)
                {
                    return;
                }
                _changeReason = value;

            
                _assetDataRow.SetPropertyValue("changeReason", _changeReason);
            }
        }
        public string ChangeType
        {
            get { return _changeType; }
            set
            {
                if (_changeType == value)
                {
                    return;
                }
                _changeType = value;


                _assetDataRow.SetPropertyValue("changeType", _changeType);
            }
        }
        public string Impact
        {
            get { return _impact; }
            set
            {
                if (_impact == value)
                {
                    return;
                }
                _impact = value;


                _assetDataRow.SetPropertyValue("impact", _impact);
            }
        }
        
        public string Valuer
        {
            get { return _valuer; }
            set
            {
                if (_valuer == value)
                {
                    return;
                }
                _valuer = value;


                _assetDataRow.SetPropertyValue("valuer", _valuer);
            }
        }
        public string ValuerFirm
        {
            get { return _valuerFirm; }
            set
            {
                if (_valuerFirm == value)
                {
                    return;
                }
                _valuerFirm = value;


                _assetDataRow.SetPropertyValue("valuerFirm", _valuerFirm);
            }
        }
        public DateTime? ValuerValuationDate
        {
            get { return _valuerValuationDate; }
            set
            {
                // The nullable comparison treats two nulls as equal and a null against a date as a
                // change.
                if (_valuerValuationDate == value)
                {
                    return;
                }
                _valuerValuationDate = value;


                _assetDataRow.SetPropertyValue("valuerValuationDate", _valuerValuationDate);
            }
        }
        #endregion

        #region Custom Validations

        
        [SelfValidation(Ruleset = "AuditComment")]
        protected void ValidateAuditComment(ValidationResults results)
        {
            // Only null fails, so an empty comment passes. Once a user is known and any value has
            // been set, the stored text is at least the prefix and this check passes.
            if (_auditComment == null)
            {
                results.AddResult(new ValidationResult("Audit comment is a mandatory field when performing update to Valuation information for an asset.",
                    this, "AuditComment", string.Empty, null));
            }

        }

        #endregion

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected internal void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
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
        public string Error
        {
            get
            {
                // Zero messages give an empty string, which IDataErrorInfo consumers read as no
                // error; otherwise, e.g. "There are 1 error(s)".
                int count = ErrorMessages.Count();
                return count == 0 ? String.Empty : String.Format("There are {0} error(s)", count);
            }
        }

        public string this[string columnName]
        {
            get
            {

                // Per-column error text from the helper, the same text GetPropertyError hands to
                // DevExpress editors.
                return SupportValidationHelper.GetPropertyError(this, columnName);
            }
        }

        public void GetError(ErrorInfo info)
        {
            info.ErrorText = Error;
        }

        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            
            info.ErrorText = SupportValidationHelper.GetPropertyError(this, propertyName);
            // ErrorType is set to Critical whatever the returned text is.
            info.ErrorType = ErrorType.Critical;
        }

        #endregion
    }
}
