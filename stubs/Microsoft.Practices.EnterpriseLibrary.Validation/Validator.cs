// Stand-in for Enterprise Library Validation's Validator and Validator<T>: the base of every
// validator. A validator checks a value and logs a ValidationResult for each failure.
using System;
using System.Globalization;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    public abstract class Validator
    {
        private string messageTemplate;

        protected Validator(string messageTemplate, string tag)
        {
            this.messageTemplate = messageTemplate;
            Tag = tag;
        }

        /// <summary>
        /// The message of a failure; {0} is the value, {1} the key and {2} the tag. Without one set,
        /// the validator's default is used.
        /// </summary>
        public string MessageTemplate
        {
            get { return messageTemplate ?? DefaultMessageTemplate; }
            set { messageTemplate = value; }
        }

        public string Tag { get; set; }

        protected abstract string DefaultMessageTemplate { get; }

        public ValidationResults Validate(object target)
        {
            var results = new ValidationResults();
            Validate(target, results);
            return results;
        }

        public void Validate(object target, ValidationResults validationResults)
        {
            if (validationResults == null) throw new ArgumentNullException("validationResults");
            DoValidate(target, target, null, validationResults);
        }

        protected abstract void DoValidate(object objectToValidate, object currentTarget, string key,
            ValidationResults validationResults);

        /// <summary>Lets the composite validators of this library run another validator.</summary>
        internal void DoValidateValue(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            DoValidate(objectToValidate, currentTarget, key, validationResults);
        }

        protected virtual string GetMessage(object objectToValidate, string key)
        {
            var template = MessageTemplate;
            return template == null ? null : string.Format(CultureInfo.CurrentCulture, template, objectToValidate, key, Tag);
        }

        protected void LogValidationResult(ValidationResults validationResults, string message, object target, string key)
        {
            validationResults.AddResult(new ValidationResult(message, target, key, Tag, this));
        }
    }

    /// <summary>
    /// A validator of values of type T. A value of another type fails; null is handed on as T's
    /// default only where T can hold it.
    /// </summary>
    public abstract class Validator<T> : Validator
    {
        protected Validator(string messageTemplate, string tag)
            : base(messageTemplate, tag)
        {
        }

        protected override void DoValidate(object objectToValidate, object currentTarget, string key,
            ValidationResults validationResults)
        {
            if (objectToValidate is T || (objectToValidate == null && default(T) == null))
            {
                DoValidate((T)objectToValidate, currentTarget, key, validationResults);
                return;
            }
            LogValidationResult(validationResults,
                string.Format(CultureInfo.CurrentCulture, "The value is not of type {0}.", typeof(T).Name), currentTarget, key);
        }

        protected abstract void DoValidate(T objectToValidate, object currentTarget, string key,
            ValidationResults validationResults);
    }
}
