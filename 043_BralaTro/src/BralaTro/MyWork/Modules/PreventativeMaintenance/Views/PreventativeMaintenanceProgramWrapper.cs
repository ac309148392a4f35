using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Cysalix.Data.Entity.Validation;
using DevExpress.XtraEditors.DXErrorProvider;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using Cysalix.Common.Util;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views
{
    /// <summary>
    ///     Wrapper for going around the code Generation.
    /// </summary>
    public class PreventativeMaintenanceProgramWrapper : IDXDataErrorInfo, IDataErrorInfo, INotifyPropertyChanged, ISupportValidation
    {
        /// <summary>
        ///     Preventative Maintenance Program.
        /// </summary>
        private readonly IPreventativeMaintenanceProgram _pmProgram;

        /// <summary>
        ///     <see cref="PreventativeMaintenanceProgramWrapper" />
        /// </summary>
        public PreventativeMaintenanceProgramWrapper(IPreventativeMaintenanceProgram pmProgram)
        {
            // The wrapper holds no state of its own. Every property reads and writes straight
            // through to this program.
            _pmProgram = pmProgram;
        }

        /// <summary>
        ///     Preventative Maintenance Program.
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        public IPreventativeMaintenanceProgram PmProgram
        {
            get { return _pmProgram; }
        }

        /// <summary>
        ///     Name of the PM Program.
        /// </summary>
        public string Name
        {
            get { return _pmProgram.Name; }
            set { _pmProgram.Name = value; }
        }

        /// <summary>
        ///     Code of the PM Program.
        /// </summary>
        public string Code
        {
            get { return _pmProgram.Code; }
            set { _pmProgram.Code = value; }
        }

        /// <summary>
        ///     Group type of the PM Program.
        /// </summary>
        public string GroupType
        {
            get { return _pmProgram.GroupType; }
            set { _pmProgram.GroupType = value; }
        }

        /// <summary>
        ///     Asset category of the PM Program.
        /// </summary>
        public string AssetCategory
        {
            get { return _pmProgram.AssetCategory; }
            set { _pmProgram.AssetCategory = value; }
        }

        /// <summary>
        ///     Description of the PM Program.
        /// </summary>
        public string Description
        {
            get { return _pmProgram.Description; }
            set { _pmProgram.Description = value; }
        }

        /// <summary>
        ///     Default Work Activity for the PM Program.
        /// </summary>
        public WorkActivity DefaultWorkActivity
        {
            get { return _pmProgram.DefaultWorkActivity; }
            set { _pmProgram.DefaultWorkActivity = value; }
        }

        /// <summary>
        ///     Safety work Activity for the PM Program.
        /// </summary>
        public WorkActivity SafetyCheckWorkActivity
        {
            get { return _pmProgram.SafetyCheckWorkActivity; }
            set { _pmProgram.SafetyCheckWorkActivity = value; }
        }

        /// <summary>
        ///     If the PM Program is based on meter, it's the number for the interval.
        /// </summary>
        public int? MeterInterval
        {
            get { return _pmProgram.MeterInterval; }
            set { _pmProgram.MeterInterval = value; }
        }

        /// <summary>
        ///     If the PM Program is based on Time, it's the number for the days.
        /// </summary>
        public int? DaysInterval
        {
            get { return _pmProgram.DaysInterval; }
            set { _pmProgram.DaysInterval = value; }
        }

        /// <summary>
        ///     Estimate quantity of PM Program.
        /// </summary>
        public double? EstimateQuantity
        {
            get { return _pmProgram.EstimateQuantity; }
            set { _pmProgram.EstimateQuantity = value; }
        }

        /// <summary>
        ///     PM Type of the PM Program.
        /// </summary>
        public PMType? PMType
        {
            get { return _pmProgram.PMType; }
            set { _pmProgram.PMType = value; }
        }

        /// <summary>
        ///     Depend PM Program
        /// </summary>
        public IPreventativeMaintenanceProgram DependedPmProgram
        {
            get { return _pmProgram.DependedPmProgram; }
            set { _pmProgram.DependedPmProgram = value; }
        }

        /// <summary>
        ///     Work Ticket Template to generate work ticket automatically.
        /// </summary>
        public WorkTicketTemplate Template
        {
            get { return _pmProgram.Template; }
            set { _pmProgram.Template = value; }
        }

        /// <summary>
        ///     Check the depend pm program if it's valid.
        /// </summary>
        /// <param name="results">Receives the results when the depend pm program is invalid.</param>
        [SelfValidation(Ruleset = "DependedPmProgram")]
        protected void CheckDependedPmProgram(ValidationResults results)
        {
            // Validates the program under the "DependedPmProgram" ruleset and copies any failures
            // into the results of this wrapper's self-validation.
            ValidationResults depPmResults = ValidationUtility.Validate(_pmProgram, "DependedPmProgram");
            if (!depPmResults.IsValid)
                results.AddAllResults(depPmResults);
        }

        #region IDataErrorInfo Interface Members

        #region Specific Properties Error message

        /// <summary>
        ///     Linking the object with the data grid control.
        /// </summary>
        /// <param name="columnName">A property which you want to display the error message.</param>
        /// <returns>The error message.</returns>
        public string this[string columnName]
        {
            get
            {
                // The column name is used as the ruleset name. A column therefore gets an error
                // only when a ruleset with that exact name exists.
                ValidationResults result = ValidationUtility.Validate(this, columnName);
                if (!result.IsValid)
                {
                    // Only the first failure is shown in the cell, even when several rules fail.
                    return result.ElementAt(0).Message;
                }
                return string.Empty;
            }
        }

        #endregion

        #region Full Error message

        /// <summary>
        ///     Get the whole error message
        /// </summary>
        [Browsable(false)]
        public string Error
        {
            get
            {
                // Uses the default ruleset, so it reports only a count of the failures and does
                // not list them.
                ValidationResults result = ValidationUtility.Validate(this);
                if (!result.IsValid)
                {
                    return string.Format("There are {0} error(s)", result.Count());
                }
                return string.Empty;
            }
        }

        #endregion

        #endregion

        #region Implementation of IDXDataErrorInfo

        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            // Because && binds tighter than ||, this reads as (Name check) or (Template check).
            // Each check applies only to its own property name.
            if (propertyName == "Name" && string.IsNullOrEmpty(Name) || (propertyName == "Template" && Template == null))
                info.ErrorText = string.Format("Cannot be empty.");
        }

        /// <summary>
        ///     Show the complete error message for the validation.
        /// </summary>
        /// <param name="info">The error information object</param>
        public virtual void GetError(ErrorInfo info)
        {
            // The text comes from the Error property and follows the same default-ruleset
            // validation.
            info.ErrorText = Error;
        }

        #endregion

        #region Implementation of INotifyPropertyChanged

        /// <summary>
        ///     Event for validation for linking on UI.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///     If the property during validation changed, call this function to call the listener.
        /// </summary>
        /// <param name="propertyName">The property name to validate.</param>
        protected void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Implementation of ISupportValidation

        /// <summary>
        ///     Check current object is valid, IE. the object's property is not empty.
        /// </summary>
        public bool IsValid
        {
            // Both IsValid and ErrorMessages delegate to SupportValidationHelper. They may
            // therefore apply rules that differ from the indexer and Error above.
            get { return SupportValidationHelper.IsValid(this); }
        }

        /// <summary>
        ///     Get error messages for the validation on object.
        /// </summary>
        public IEnumerable<string> ErrorMessages
        {
            get { return SupportValidationHelper.GetErrorMessages(this); }
        }

        #endregion
    }
}
