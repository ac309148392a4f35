/*
 * Wraps an ISummaryFieldConfiguration for an editing view: every property reads and writes through
 * to the wrapped object, and the three editable ones raise change notifications. The
 * FieldFunctionName self-validation runs the wrapped object's ruleset of the same name and copies
 * any failures into this model's results.
 */
using System;
using Cysalix.Common.Util;
using Cysalix.Controls.Toolkit;
using Cysalix.Data.Database;
using Cysalix.Data.Entity.Validation;
using Cysalix.Data.Entity.Validation.VABValidators;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using ValidationUtility = Cysalix.Data.Entity.Validation.ValidationUtility;

namespace MyData.Components.SummaryFieldConfig.SummaryFieldConfigControl.Model
{
    /// <summary>
    /// Declares no state beyond the wrapped reference; the FieldName empty check is the only rule
    /// written directly on this class.
    /// </summary>
    [HasSelfValidation]
    public class SummaryFieldConfigurationValidationModel : BaseViewDataWrapper
    {
        private readonly ISummaryFieldConfiguration currentFieldConfiguration;
        public ISummaryFieldConfiguration CurrrentSummaryFieldConfiguration
        {
            get { return currentFieldConfiguration; }
        }

        /// <summary>
        /// Hands the database service to the wrapped configuration so its function lookup can reach
        /// the database, and overwrites that configuration's CategoryIdentifier. FieldUniqueID is
        /// written back with its own value, so it stays unchanged.
        /// </summary>
        public SummaryFieldConfigurationValidationModel(ISummaryFieldConfiguration summaryFieldConfiguration, string categoryIdentifier, IDatabaseService databaseService)
        {
            currentFieldConfiguration = summaryFieldConfiguration;
            currentFieldConfiguration.DatabaseService = databaseService;
            FieldUniqueID = summaryFieldConfiguration.FieldUniqueID;
            CategoryIdentifier = categoryIdentifier;
        }

        /// <summary>
        /// This setter and the FieldUniqueID setter pass values through without a change
        /// notification, unlike the three setters below.
        /// </summary>
        public string CategoryIdentifier
        {
            get { return currentFieldConfiguration.CategoryIdentifier; }
            set { currentFieldConfiguration.CategoryIdentifier = value; }
        }

        public Guid FieldUniqueID
        {
            get { return currentFieldConfiguration.FieldUniqueID; }
            set { currentFieldConfiguration.FieldUniqueID = value; }
        }

        [NotEmptyValidator(Ruleset = "FieldName", MessageTemplate = "Field Name can not be Empty.")]
        public string FieldName
        {
            get { return currentFieldConfiguration.FieldName; }
            set
            {
                currentFieldConfiguration.FieldName = value;
                FirePropertyChanged("FieldName");
            }
        }

        public string FieldFunctionName
        {
            get { return currentFieldConfiguration.FieldFunctionName; }
            set
            {

                currentFieldConfiguration.FieldFunctionName = value;
                FirePropertyChanged("FieldFunctionName");
            }
        }

        public string FieldFormatString
        {
            get { return currentFieldConfiguration.FieldFormatString; }
            set
            {
                currentFieldConfiguration.FieldFormatString = value;
                FirePropertyChanged("FieldFormatString");
            }
        }

        /// <summary>
        /// Runs the wrapped configuration's FieldFunctionName ruleset, which may query the
        /// database, and merges any failures into this model's results.
        /// </summary>
        [SelfValidation(Ruleset = "FieldFunctionName")]
        protected void ValidateFunctionName(ValidationResults results)
        {
            var userDefinedFunctionNameResult = ValidationUtility.Validate(currentFieldConfiguration, "FieldFunctionName");
            if (!userDefinedFunctionNameResult.IsValid)
            {
                results.AddAllResults(userDefinedFunctionNameResult);
            }
        }

        /// <summary>
        /// Runs the wrapped configuration's FieldFormatString ruleset and copies any failures into
        /// this model's results in the same way.
        /// </summary>
        protected void ValidateFunctionFormatString(ValidationResults results)
        {
            var userDefinedNamesFormatStringResult = ValidationUtility.Validate(currentFieldConfiguration, "FieldFormatString");
            if (!userDefinedNamesFormatStringResult.IsValid)
            {
                results.AddAllResults(userDefinedNamesFormatStringResult);
            }
        }
    }
}
