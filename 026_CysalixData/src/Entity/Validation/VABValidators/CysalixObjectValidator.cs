/*
 * Validates an object against its own Enterprise Library rules and merges the results into the
 * caller's list. With no rule set, it validates the value as a whole. With a named rule set, it
 * validates each non-null item of an enumerable value (strings excepted), or otherwise the value
 * itself.
 */
using System;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Cysalix.Data.Entity.Validation.VABValidators
{
    public class CysalixObjectValidator : Validator
    {
        private readonly string targetRuleset;

        public CysalixObjectValidator()
            : this(string.Empty)
        {
        }

        public CysalixObjectValidator(string targetRuleset)
            : base(null, null)
        {
            if (targetRuleset == null)
            {
                throw new ArgumentNullException("targetRuleset");
            }

            this.targetRuleset = targetRuleset;
        }

        /// <summary>
        /// No message of its own is ever logged, so no template is needed.
        /// </summary>
        protected override string DefaultMessageTemplate
        {
            get { return null; }
        }

        internal string TargetRuleset
        {
            get { return this.targetRuleset; }
        }
        
        protected override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if(objectToValidate == null)
            {
                return;
            }
            
            // With an empty rule set, a collection is validated as one object, not item by item.
            if(string.IsNullOrEmpty(TargetRuleset))
            {
                validationResults.AddAllResults(ValidationUtility.Validate(objectToValidate));
                return;
            }

            IEnumerable items = objectToValidate as IEnumerable;
            // Strings are enumerable but are validated whole, not character by character.
            if(items != null && !(objectToValidate is string))
            {
                foreach(object item in items)
                {
                    if(item != null)
                    {
                        validationResults.AddAllResults(ValidationUtility.Validate(item, TargetRuleset));
                    }
                }
                return;
            }

            validationResults.AddAllResults(ValidationUtility.Validate(objectToValidate, TargetRuleset));
        }
    }
}
