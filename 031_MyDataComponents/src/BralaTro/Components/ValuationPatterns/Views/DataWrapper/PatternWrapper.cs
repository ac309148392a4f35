/*
 * Wraps one IValuationPattern for a view and exposes its Description and PatternCode as properties
 * that read and write straight through to the pattern. The self-validation methods validate the
 * wrapped pattern under a named ruleset and copy any failures into the wrapper's results.
 */
using Cysalix.Controls.Toolkit;
using Cysalix.Data.Entity.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using MyData.Components.ValuationPatterns.Data.Interfaces;

namespace MyData.Components.ValuationPatterns.Views.DataWrapper
{
    [HasSelfValidation]
    internal class PatternWrapper : BaseViewDataWrapper
    {
        /// <summary>
        /// Set once in the constructor; every property and check reads through it, so a null
        /// pattern fails on first access.
        /// </summary>
        private readonly IValuationPattern pattern;

        public PatternWrapper(IValuationPattern pattern)
        {
            this.pattern = pattern;
        }

        internal IValuationPattern Pattern
        {
            get { return pattern; }
        }

        public string Description
        {
            get { return pattern.Description; }
            set { pattern.Description = value; }
        }

        public string PatternCode
        {
            get { return pattern.PatternCode; }
            set { pattern.PatternCode = value; }
        }

        /// <summary>
        /// Runs for the Description ruleset. It validates the wrapped pattern under the same
        /// ruleset name and adds the results only when they are invalid, leaving results untouched
        /// otherwise.
        /// </summary>
        [SelfValidation(Ruleset = "Description")]
        protected void CheckDescription(ValidationResults results)
        {
            var validation = ValidationUtility.Validate(pattern, "Description");
            if (!validation.IsValid)
            {
                results.AddAllResults(validation);
            }
        }

        [SelfValidation(Ruleset = "PatternCode")]
        protected void CheckPatternCode(ValidationResults results)
        {
            var validation = ValidationUtility.Validate(pattern, "PatternCode");
            if (!validation.IsValid)
            {
                results.AddAllResults(validation);
            }
        }
    }
}
