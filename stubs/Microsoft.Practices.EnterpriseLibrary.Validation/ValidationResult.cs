// Stand-in for Enterprise Library Validation's ValidationResult: one failure, with the message,
// the object and member (key) it concerns, the tag and the validator that logged it.
using System.Collections.Generic;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    public class ValidationResult
    {
        private static readonly ValidationResult[] NoResults = new ValidationResult[0];

        public ValidationResult(string message, object target, string key, string tag, Validator validator)
            : this(message, target, key, tag, validator, null)
        {
        }

        public ValidationResult(string message, object target, string key, string tag, Validator validator,
            IEnumerable<ValidationResult> nestedValidationResults)
        {
            Message = message;
            Target = target;
            Key = key;
            Tag = tag;
            Validator = validator;
            NestedValidationResults = nestedValidationResults ?? NoResults;
        }

        public string Message { get; private set; }

        public object Target { get; private set; }

        public string Key { get; private set; }

        public string Tag { get; private set; }

        public Validator Validator { get; private set; }

        public IEnumerable<ValidationResult> NestedValidationResults { get; private set; }
    }
}
