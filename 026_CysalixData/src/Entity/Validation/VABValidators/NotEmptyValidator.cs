/*
 * A string validator that fails on null or empty text, or, when negated, fails on any non-empty
 * text. The constructors only choose negation, message template and tag.
 */
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Cysalix.Data.Entity.Validation.VABValidators
{
    public class NotEmptyValidator : ValueValidator<string>
    {
        public NotEmptyValidator() : this(false)
        {
        }

        public NotEmptyValidator(bool negated)
            : this(negated, null)
        {
        }

        public NotEmptyValidator(string messageTemplate)
            : this(false, messageTemplate)
        {
        }

        public NotEmptyValidator(bool negated, string messageTemplate)
            : base(messageTemplate, null, negated)
        {
        }

        public NotEmptyValidator(string messageTemplate, string tag, bool negated)
            : base(messageTemplate, tag, negated)
        {
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            // The test is true exactly when emptiness matches non-negation. With Negated false, ""
            // logs a result; with Negated true, "abc" logs one and "" does not.
            if (string.IsNullOrEmpty(objectToValidate) == !Negated)
            {
                LogValidationResult(validationResults, GetMessage(objectToValidate, key), currentTarget, key);
            }
        }

        protected override string DefaultNonNegatedMessageTemplate
        {
            // Used when no template is given and the validator is not negated.
            get { return "Can not be empty"; }
        }

        protected override string DefaultNegatedMessageTemplate
        {
            get { return "Must be empty."; }
        }
    }
}
