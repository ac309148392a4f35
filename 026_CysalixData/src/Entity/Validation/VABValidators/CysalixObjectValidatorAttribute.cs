/*
 * Attribute form of CysalixObjectValidator: it stores a rule set name, empty by default, and
 * builds that validator with it for the member it marks.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Cysalix.Data.Entity.Validation.VABValidators
{
    /// <summary>
    /// Unlike the collection attribute, this one cannot be placed on a class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = true, Inherited = false)]
    public class CysalixObjectValidatorAttribute : ValidatorAttribute
    {
        private readonly string targetRuleset;

        public CysalixObjectValidatorAttribute()
            : this(string.Empty)
        {
        }

        public CysalixObjectValidatorAttribute(string targetRuleset)
        {
            if (targetRuleset == null)
            {
                throw new ArgumentNullException("targetRuleset");
            }

            this.targetRuleset = targetRuleset;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            // targetType is ignored; the stored rule set alone shapes the validator.
            return new CysalixObjectValidator(targetRuleset);
        }
    }
}
