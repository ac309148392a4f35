/*
 * Turns Enterprise Library validation results for an object into plain strings: the full list of
 * messages, a validity check built on that list, and the first message for one property.
 */
using System.Collections.Generic;
using System.Linq;
using Cysalix.Data.Entity.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Cysalix.Data.Entity.Validation
{
    public static class SupportValidationHelper
    {
        public static bool IsValid<T>(T obj)
            where T : ISupportValidation
        {
            // Runs the full validation and builds every message only to count them.
            return GetErrorMessages<T>(obj).Count() == 0;
        }

        public static IEnumerable<string> GetErrorMessages<T>(T obj)
            where T : ISupportValidation
        {
            ValidationResults validationResults = ValidationUtility.Validate(obj);

            IList<string> errorMessages = new List<string>();

            foreach (ValidationResult validationResult in validationResults)
            {
                // Each entry is "Property 'Name'", then a line break, then the message.
                errorMessages.Add(string.Format("Property '{0}'{1}{2}", validationResult.Key, System.Environment.NewLine, validationResult.Message));
            }

            return errorMessages;
        }

        public static string GetPropertyError<T>(T data, string propertyName)
        {
            ValidationResults oddCurrentResult = ValidationUtility.Validate(data, propertyName);
            if (!oddCurrentResult.IsValid)
            {
                // Only the first failure for the property is returned; any others are dropped.
                return oddCurrentResult.ElementAt(0).Message;
            }
            return string.Empty;
        }
    }
}
