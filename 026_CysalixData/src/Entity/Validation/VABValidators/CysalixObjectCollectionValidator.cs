/*
 * Plugs into Enterprise Library validation as a Validator whose only output is the results of its
 * elements. It logs no message of its own and passes its rule set down to the per-element
 * validator. A null member yields nothing, and a non-enumerable one throws.
 */
using System;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Cysalix.Data.Entity.Validation.VABValidators
{
    /// <summary>
    /// Validates each non-null element of a collection property by passing it to
    /// CysalixObjectValidator.
    /// </summary>
    public class CysalixObjectCollectionValidator : Validator
    {
        /// <summary>
        /// The rule set passed to the element validator; an empty value means each element gets
        /// default validation.
        /// </summary>
        private readonly string targetRuleset;

        public CysalixObjectCollectionValidator()
            : this(string.Empty)
        {
        }

        /// <summary>
        /// Null is refused; the message template and tag are left null because this validator
        /// reports nothing itself.
        /// </summary>
        public CysalixObjectCollectionValidator(string targetRuleset)
            : base(null, null)
        {
            if (targetRuleset == null)
            {
                throw new ArgumentNullException("targetRuleset");
            }

            this.targetRuleset = targetRuleset;
        }

        protected override string DefaultMessageTemplate
        {
            get { return null; }
        }

        internal string TargetRuleset
        {
            get { return this.targetRuleset; }
        }

        protected override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (objectToValidate == null)
            {
                return;
            }

            IEnumerable collection = objectToValidate as IEnumerable;

            if (collection == null)
            {
                // Throws ArgumentNullException even though the value is present but simply not
                // enumerable.
                throw new ArgumentNullException("objectToValidate", "Object is not enumerable");
            }

            // The element validator is built with the stored targetRuleset, so elements are
            // validated with that rule set.
            CysalixObjectValidator cysalixObjectValidator = new CysalixObjectValidator(this.targetRuleset);

            // Null elements are skipped, and one validator instance serves every element.
            foreach (object objectInCollection in collection)
            {
                if (objectInCollection != null)
                {
                    cysalixObjectValidator.Validate(objectInCollection, validationResults);
                }
            }
        }
    }
}
