/*
 * Attribute form of CysalixObjectCollectionValidator: it stores a rule set name, empty by default,
 * and builds the validator with it. AllowMultiple lets one member carry several of these
 * attributes, each with its own rule set.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Cysalix.Data.Entity.Validation.VABValidators
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method |
                    AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = true, Inherited = false)]
    public class CysalixObjectCollectionValidatorAttribute : ValidatorAttribute
    {
        private readonly string targetRuleset;

        public CysalixObjectCollectionValidatorAttribute()
            : this(string.Empty)
        {
        }

        public CysalixObjectCollectionValidatorAttribute(string targetRuleset)
        {
            // Null is refused here, before the validator constructor would refuse it as well.
            if (targetRuleset == null)
            {
                throw new ArgumentNullException("targetRuleset");
            }

            this.targetRuleset = targetRuleset;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            // targetType is not used, so every member gets the same kind of validator.
            return new CysalixObjectCollectionValidator(targetRuleset);
        }
    }
}
