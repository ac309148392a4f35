// Stand-in for Enterprise Library Validation's value validators: ValueValidator<T> and the
// not-null, string length, range, regular expression and object validators with their attributes.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    public enum RangeBoundaryType
    {
        Ignore,
        Inclusive,
        Exclusive
    }

    /// <summary>A validator that can be negated, with a default message for each way round.</summary>
    public abstract class ValueValidator<T> : Validator<T>
    {
        protected ValueValidator(string messageTemplate, string tag, bool negated)
            : base(messageTemplate, tag)
        {
            Negated = negated;
        }

        public bool Negated { get; private set; }

        protected override string DefaultMessageTemplate
        {
            get { return Negated ? DefaultNegatedMessageTemplate : DefaultNonNegatedMessageTemplate; }
        }

        protected abstract string DefaultNonNegatedMessageTemplate { get; }

        protected abstract string DefaultNegatedMessageTemplate { get; }
    }

    /// <summary>Fails null (negated: fails anything else).</summary>
    public class NotNullValidator : Validator
    {
        public NotNullValidator()
            : this(false)
        {
        }

        public NotNullValidator(bool negated)
            : this(negated, null)
        {
        }

        public NotNullValidator(bool negated, string messageTemplate)
            : base(messageTemplate, null)
        {
            Negated = negated;
        }

        public bool Negated { get; private set; }

        protected override string DefaultMessageTemplate
        {
            get { return Negated ? "The value must be null." : "The value can not be null."; }
        }

        protected override void DoValidate(object objectToValidate, object currentTarget, string key,
            ValidationResults validationResults)
        {
            if ((objectToValidate == null) != Negated)
                LogValidationResult(validationResults, GetMessage(objectToValidate, key), currentTarget, key);
        }
    }

    /// <summary>
    /// Checks a value against a lower and an upper bound, each inclusive, exclusive or ignored.
    /// Null fails unless negated.
    /// </summary>
    public class RangeValidator : Validator
    {
        private readonly IComparable lowerBound;
        private readonly RangeBoundaryType lowerBoundType;
        private readonly IComparable upperBound;
        private readonly RangeBoundaryType upperBoundType;

        public RangeValidator(IComparable lowerBound, RangeBoundaryType lowerBoundType, IComparable upperBound,
            RangeBoundaryType upperBoundType, string messageTemplate, bool negated)
            : base(messageTemplate, null)
        {
            this.lowerBound = lowerBound;
            this.lowerBoundType = lowerBoundType;
            this.upperBound = upperBound;
            this.upperBoundType = upperBoundType;
            Negated = negated;
        }

        public bool Negated { get; private set; }

        protected override string DefaultMessageTemplate
        {
            get
            {
                var range = string.Format(CultureInfo.CurrentCulture, "{0}{1}, {2}{3}",
                    lowerBoundType == RangeBoundaryType.Exclusive ? "(" : "[", lowerBoundType == RangeBoundaryType.Ignore ? "-" : lowerBound.ToString(),
                    upperBoundType == RangeBoundaryType.Ignore ? "-" : upperBound.ToString(), upperBoundType == RangeBoundaryType.Exclusive ? ")" : "]");
                return (Negated ? "The value must lie outside the range " : "The value must lie in the range ") + range + ".";
            }
        }

        protected override void DoValidate(object objectToValidate, object currentTarget, string key,
            ValidationResults validationResults)
        {
            var inRange = objectToValidate != null && IsInRange(objectToValidate);
            if (objectToValidate == null || inRange == Negated)
                LogValidationResult(validationResults, GetMessage(objectToValidate, key), currentTarget, key);
        }

        private bool IsInRange(object value)
        {
            return Satisfies(value, lowerBound, lowerBoundType, 1) && Satisfies(value, upperBound, upperBoundType, -1);
        }

        /// <summary>side is 1 for the lower bound (value above it) and -1 for the upper one.</summary>
        private static bool Satisfies(object value, IComparable bound, RangeBoundaryType type, int side)
        {
            if (type == RangeBoundaryType.Ignore) return true;
            var comparable = value as IComparable;
            if (comparable == null) return false;
            object typedBound = bound.GetType() == value.GetType() ? bound : Convert.ChangeType(bound, value.GetType(), CultureInfo.InvariantCulture);
            var order = Math.Sign(comparable.CompareTo(typedBound)) * side;
            return order > 0 || (order == 0 && type == RangeBoundaryType.Inclusive);
        }
    }

    /// <summary>Checks the length of a string against a range. Null fails unless negated.</summary>
    public class StringLengthValidator : Validator<string>
    {
        private readonly RangeValidator lengthRange;

        public StringLengthValidator(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound,
            RangeBoundaryType upperBoundType, string messageTemplate, bool negated)
            : base(messageTemplate, null)
        {
            lengthRange = new RangeValidator(lowerBound, lowerBoundType, upperBound, upperBoundType, null, false);
            Negated = negated;
            DefaultText = string.Format(CultureInfo.CurrentCulture, "The length of the value must {0}be within {1} and {2} characters.",
                negated ? "not " : "", lowerBoundType == RangeBoundaryType.Ignore ? "any" : lowerBound.ToString(),
                upperBoundType == RangeBoundaryType.Ignore ? "any" : upperBound.ToString());
        }

        public bool Negated { get; private set; }

        private string DefaultText { get; set; }

        protected override string DefaultMessageTemplate
        {
            get { return DefaultText; }
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key,
            ValidationResults validationResults)
        {
            var inRange = objectToValidate != null && lengthRange.Validate(objectToValidate.Length).IsValid;
            if (objectToValidate == null || inRange == Negated)
                LogValidationResult(validationResults, GetMessage(objectToValidate, key), currentTarget, key);
        }
    }

    /// <summary>Checks a string against a regular expression (found anywhere in it). Null fails unless negated.</summary>
    public class RegexValidator : Validator<string>
    {
        private readonly Regex regex;

        public RegexValidator(string pattern, RegexOptions options, string messageTemplate, bool negated)
            : base(messageTemplate, null)
        {
            regex = new Regex(pattern, options);
            Negated = negated;
        }

        public bool Negated { get; private set; }

        protected override string DefaultMessageTemplate
        {
            get { return Negated ? "The value must not match the pattern." : "The value does not match the pattern."; }
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key,
            ValidationResults validationResults)
        {
            var matches = objectToValidate != null && regex.IsMatch(objectToValidate);
            if (objectToValidate == null || matches == Negated)
                LogValidationResult(validationResults, GetMessage(objectToValidate, key), currentTarget, key);
        }
    }

    /// <summary>Validates the object held by a member with the validators of its own type.</summary>
    public class ObjectValidator : Validator
    {
        private readonly string targetRuleset;

        public ObjectValidator()
            : this(string.Empty)
        {
        }

        public ObjectValidator(string targetRuleset)
            : base(null, null)
        {
            if (targetRuleset == null) throw new ArgumentNullException("targetRuleset");
            this.targetRuleset = targetRuleset;
        }

        protected override string DefaultMessageTemplate
        {
            get { return null; }
        }

        protected override void DoValidate(object objectToValidate, object currentTarget, string key,
            ValidationResults validationResults)
        {
            if (objectToValidate == null) return;
            ValidationFactory.CreateValidatorFromAttributes(objectToValidate.GetType(), targetRuleset)
                .Validate(objectToValidate, validationResults);
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = true, Inherited = false)]
    public sealed class NotNullValidatorAttribute : ValueValidatorAttribute
    {
        protected override Validator DoCreateValidator(Type targetType)
        {
            return new NotNullValidator(Negated);
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = true, Inherited = false)]
    public sealed class StringLengthValidatorAttribute : ValueValidatorAttribute
    {
        private readonly int lowerBound;
        private readonly RangeBoundaryType lowerBoundType;
        private readonly int upperBound;
        private readonly RangeBoundaryType upperBoundType;

        public StringLengthValidatorAttribute(int lowerBound, int upperBound)
            : this(lowerBound, RangeBoundaryType.Inclusive, upperBound, RangeBoundaryType.Inclusive)
        {
        }

        public StringLengthValidatorAttribute(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType)
        {
            this.lowerBound = lowerBound;
            this.lowerBoundType = lowerBoundType;
            this.upperBound = upperBound;
            this.upperBoundType = upperBoundType;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            return new StringLengthValidator(lowerBound, lowerBoundType, upperBound, upperBoundType, null, Negated);
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = true, Inherited = false)]
    public sealed class RangeValidatorAttribute : ValueValidatorAttribute
    {
        private readonly IComparable lowerBound;
        private readonly RangeBoundaryType lowerBoundType;
        private readonly IComparable upperBound;
        private readonly RangeBoundaryType upperBoundType;

        public RangeValidatorAttribute(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType)
            : this((IComparable)lowerBound, lowerBoundType, upperBound, upperBoundType)
        {
        }

        public RangeValidatorAttribute(double lowerBound, RangeBoundaryType lowerBoundType, double upperBound, RangeBoundaryType upperBoundType)
            : this((IComparable)lowerBound, lowerBoundType, upperBound, upperBoundType)
        {
        }

        private RangeValidatorAttribute(IComparable lowerBound, RangeBoundaryType lowerBoundType, IComparable upperBound, RangeBoundaryType upperBoundType)
        {
            this.lowerBound = lowerBound;
            this.lowerBoundType = lowerBoundType;
            this.upperBound = upperBound;
            this.upperBoundType = upperBoundType;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            return new RangeValidator(lowerBound, lowerBoundType, upperBound, upperBoundType, null, Negated);
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = true, Inherited = false)]
    public sealed class RegexValidatorAttribute : ValueValidatorAttribute
    {
        private readonly string pattern;

        public RegexValidatorAttribute(string pattern)
        {
            this.pattern = pattern;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            // RegexOptions.None is always passed here, so this attribute offers no way to set
            // regex options, whereas Enterprise Library's RegexValidatorAttribute also accepts a
            // RegexOptions value.
            return new RegexValidator(pattern, RegexOptions.None, null, Negated);
        }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = true, Inherited = false)]
    public sealed class ObjectValidatorAttribute : ValidatorAttribute
    {
        protected override Validator DoCreateValidator(Type targetType)
        {
            return new ObjectValidator();
        }
    }
}
