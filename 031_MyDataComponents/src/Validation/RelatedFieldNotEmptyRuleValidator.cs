/*
 * Requires a second field to hold a value whenever a trigger field in the same DataRow holds one.
 * The constructor records both fields' RefNames as the rule's Parameters and builds a default
 * message from their Descriptions. Validate then reads both columns by RefName. Empty means null,
 * DBNull, or a value whose ToString is empty.
 */
using System;
using Cysalix.Common.Util;
using MyData.Components.ValuationPeriod;
using MyData.Metadata;
using System.Collections.Generic;
using System.Data;
using log4net;


namespace MyData.Components.Validation
{
    public class RelatedFieldNotEmptyRuleValidator : IValidator
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(RelatedFieldNotEmptyRuleValidator));

        readonly IFieldItem _triggerField;
        readonly IFieldItem _canNotBeEmptyField;
        readonly string _errorMessage;
        readonly string[] _paraRefs;

        public RelatedFieldNotEmptyRuleValidator(IFieldItem triggerField, IFieldItem canNotBeEmptyField,
                                               string errorMessage = null)
        {
            _triggerField = triggerField;
            if (triggerField == null)
            {
                logger.ErrorFormat("triggerField is null");
            }

            _canNotBeEmptyField = canNotBeEmptyField;
            if (canNotBeEmptyField == null)
            {
                logger.ErrorFormat("canNotBeEmptyField is null");
            }
            _paraRefs = new[]{ triggerField.RefName, canNotBeEmptyField.RefName};
            _errorMessage = string.Format("'{0}' can not be empty, because '{1}' is set", canNotBeEmptyField.Description,
                                          triggerField.Description);
            // Passing null or an empty string keeps the generated message.
            if (!string.IsNullOrEmpty(errorMessage))
            {
                _errorMessage = errorMessage;
            }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

        public IEnumerable<string> Parameters
        {
            get { return _paraRefs; }
        }

        public bool Validate(DataRow dataRow)
        {
            var triggerVal = dataRow[_triggerField.RefName];
            if (IsEmpty(triggerVal)) return true;
            // For double or int trigger fields, zero also counts as unset, so a trigger of 0
            // requires nothing, while 2.5 or 3 makes the second field required.
            if (_triggerField.FieldType == typeof(double) || _triggerField.FieldType == typeof(int))
            {
                decimal value = Convert.ToDecimal(triggerVal);
                if (value == 0) return true;
            }
            var canBeEmptyVal = dataRow[_canNotBeEmptyField.RefName];
            // Only emptiness is tested here, so a numeric 0 in the required field still counts as
            // filled.
            return !IsEmpty(canBeEmptyVal);
        }

        static bool IsEmpty(object value)
        {
            if (value == null || value == DBNull.Value) return true;
            return string.IsNullOrEmpty(value.ToString());
        }
    }
}
