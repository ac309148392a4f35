// Stand-in for Enterprise Library Validation's validation attributes: the bases that validator
// attributes derive from, composition, and self-validation.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    public abstract class BaseValidationAttribute : Attribute
    {
        private string ruleset = string.Empty;

        /// <summary>The ruleset the attribute belongs to; empty for the default one.</summary>
        public string Ruleset
        {
            get { return ruleset; }
            set { ruleset = value ?? string.Empty; }
        }

        public string MessageTemplate { get; set; }

        public string Tag { get; set; }
    }

    /// <summary>An attribute that makes a validator for the member or class it is put on.</summary>
    public abstract class ValidatorAttribute : BaseValidationAttribute
    {
        internal Validator CreateValidator(Type targetType)
        {
            var validator = DoCreateValidator(targetType);
            if (MessageTemplate != null) validator.MessageTemplate = MessageTemplate;
            if (Tag != null) validator.Tag = Tag;
            return validator;
        }

        protected abstract Validator DoCreateValidator(Type targetType);
    }

    public abstract class ValueValidatorAttribute : ValidatorAttribute
    {
        /// <summary>Turns the check round: what would pass fails, and the reverse.</summary>
        public bool Negated { get; set; }
    }

    /// <summary>How the validators of one member in one ruleset combine (And unless set).</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = true, Inherited = false)]
    public sealed class ValidatorCompositionAttribute : BaseValidationAttribute
    {
        public ValidatorCompositionAttribute(CompositionType compositionType)
        {
            CompositionType = compositionType;
        }

        public CompositionType CompositionType { get; private set; }
    }

    /// <summary>Only types with this attribute have their SelfValidation methods run.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class HasSelfValidationAttribute : Attribute
    {
    }

    /// <summary>Marks a method void M(ValidationResults) that validates its object for a ruleset.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public sealed class SelfValidationAttribute : Attribute
    {
        private string ruleset = string.Empty;

        public string Ruleset
        {
            get { return ruleset; }
            set { ruleset = value ?? string.Empty; }
        }
    }
}
