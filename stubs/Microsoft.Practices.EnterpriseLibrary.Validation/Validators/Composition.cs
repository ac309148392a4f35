// Stand-in for Enterprise Library Validation's composite validators and the validators that the
// factory builds from attributes: And and Or composition, a member's value, self-validation.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    public enum CompositionType
    {
        And,
        Or
    }

    /// <summary>Every validator runs, and each logs its own failures.</summary>
    internal class AndCompositeValidator : Validator
    {
        private readonly Validator[] validators;

        public AndCompositeValidator(IEnumerable<Validator> validators)
            : base(null, null)
        {
            this.validators = validators.ToArray();
        }

        protected override string DefaultMessageTemplate
        {
            get { return null; }
        }

        protected override void DoValidate(object objectToValidate, object currentTarget, string key,
            ValidationResults validationResults)
        {
            foreach (var validator in validators)
                validator.DoValidateValue(objectToValidate, currentTarget, key, validationResults);
        }
    }

    /// <summary>
    /// Valid when one validator passes. Otherwise one failure is logged, holding the others as
    /// nested results; its message is the composition's template, or else that of the first failure.
    /// </summary>
    internal class OrCompositeValidator : Validator
    {
        private readonly Validator[] validators;

        public OrCompositeValidator(IEnumerable<Validator> validators)
            : base(null, null)
        {
            this.validators = validators.ToArray();
        }

        protected override string DefaultMessageTemplate
        {
            get { return null; }
        }

        protected override void DoValidate(object objectToValidate, object currentTarget, string key,
            ValidationResults validationResults)
        {
            var failures = new List<ValidationResult>();
            foreach (var validator in validators)
            {
                var results = new ValidationResults();
                validator.DoValidateValue(objectToValidate, currentTarget, key, results);
                if (results.IsValid) return;
                failures.AddRange(results);
            }
            var message = GetMessage(objectToValidate, key) ?? failures.Select(f => f.Message).FirstOrDefault();
            validationResults.AddResult(new ValidationResult(message, currentTarget, key, Tag, this, failures));
        }
    }

    /// <summary>Reads a property or field of the target and validates its value under the member's name.</summary>
    internal class MemberValueValidator : Validator
    {
        private readonly string name;
        private readonly Func<object, object> read;
        private readonly Validator validator;

        public MemberValueValidator(string name, Func<object, object> read, Validator validator)
            : base(null, null)
        {
            this.name = name;
            this.read = read;
            this.validator = validator;
        }

        protected override string DefaultMessageTemplate
        {
            get { return null; }
        }

        protected override void DoValidate(object objectToValidate, object currentTarget, string key,
            ValidationResults validationResults)
        {
            if (objectToValidate == null) return;
            validator.DoValidateValue(read(objectToValidate), objectToValidate, name, validationResults);
        }
    }

    /// <summary>Calls a self-validation method of the target with the results.</summary>
    internal class SelfValidationValidator : Validator
    {
        private readonly MethodInfo method;

        public SelfValidationValidator(MethodInfo methodInfo)
            : base(null, null)
        {
            method = methodInfo;
        }

        protected override string DefaultMessageTemplate
        {
            get { return null; }
        }

        protected override void DoValidate(object objectToValidate, object currentTarget, string key,
            ValidationResults validationResults)
        {
            if (objectToValidate == null) return;
            try
            {
                method.Invoke(objectToValidate, new object[] { validationResults });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
