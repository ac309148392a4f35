/*
 * Attribute form of NotEmptyValidator for classes, methods, properties, fields and parameters.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Cysalix.Data.Entity.Validation.VABValidators
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = true, Inherited = false)]
    public class NotEmptyValidatorAttribute : ValueValidatorAttribute
    {
        protected override Validator DoCreateValidator(Type targetType)
        {
            // Only the attribute's Negated setting reaches the validator's constructor.
            return new NotEmptyValidator(Negated);
        }
    }
}
