/*
 * Wraps a valuation pattern state so a view can bind to it, passing every property read and write
 * straight through to the wrapped object. It also supplies one self-validation method per ruleset:
 * Enterprise Library calls the method whose ruleset matches the one being validated. That method
 * validates the wrapped state under the same ruleset name and copies any failures into the
 * caller's results.
 */
using Cysalix.Controls.Toolkit;
using Cysalix.Data.Entity.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using MyData.Components.ValuationPatterns.Data.Interfaces;

namespace MyData.Components.ValuationPatterns.Views.DataWrapper
{

    /// <summary>
    /// Wrapper around <see cref="IValuationPatternState"/>.
    /// </summary>
    [HasSelfValidation]
    internal class PatternStateWrapper : BaseViewDataWrapper
    {
        /// <summary>
        /// The only state held; all properties read and write through it, so edits land directly on
        /// the wrapped state object.
        /// </summary>
        private readonly IValuationPatternState pattern;

        public PatternStateWrapper( IValuationPatternState pattern )
        {
            // The argument is stored without a null check, so a null shows up only on the first
            // property access.
            this.pattern = pattern;
        }

        public IValuationPatternState PatternState
        {
            get { return pattern; }
        }

        public string PatternCode
        {
            // Reads through the state's ValuationPattern, so that reference must be set before
            // this property is read.
            get { return PatternState.ValuationPattern.PatternCode; }
        }

        public int ConditionScore
        {
            get { return pattern.ConditionScore; }
            // Writes are not validated here; checks run only when the "ConditionScore" ruleset is
            // validated.
            set { pattern.ConditionScore = value; }
        }

        public string Condition
        {
            get { return pattern.Condition; }
            set { pattern.Condition = value; }
        }

        public double RULResult
        {
            get { return pattern.RULResult; }
            set { pattern.RULResult = value; }
        }

        public double WDVResult
        {
            get { return pattern.WDVResult; }
            set { pattern.WDVResult = value; }
        }

        /// <summary>
        /// Validate the ConditionScore under certain rules.
        /// </summary>
        /// <param name="results"></param>
        [SelfValidation(Ruleset = "ConditionScore")]
        protected void ValidateConditionScore( ValidationResults results )
        {
            // Validates the wrapped state rather than this wrapper, using the ruleset of the same
            // name. Results are merged only when invalid, so a passing check adds nothing to the
            // caller's collection.
            ValidationResults r = ValidationUtility.Validate( pattern, "ConditionScore" );
            if( !r.IsValid ) results.AddAllResults( r );
        }

        /// <summary>
        /// Validate the Condition under certain rules.
        /// </summary>
        /// <param name="results"></param>
        [SelfValidation( Ruleset = "Condition" )]
        protected void ValidateCondition( ValidationResults results )
        {
            ValidationResults r = ValidationUtility.Validate( pattern, "Condition" );
            if( !r.IsValid ) results.AddAllResults( r );
        }

        /// <summary>
        /// Validate the RULResult under certain rules.
        /// </summary>
        /// <param name="results"></param>
        [SelfValidation( Ruleset = "RULResult" )]
        protected void ValidateRULResult( ValidationResults results )
        {
            // The same pattern applies here: the wrapped state is checked under "RULResult" and
            // its failures are forwarded.
            ValidationResults r = ValidationUtility.Validate( pattern, "RULResult" );
            if( !r.IsValid ) results.AddAllResults( r );
        }

        /// <summary>
        /// Validate the WDVResult under certain rules.
        /// </summary>
        /// <param name="results"></param>
        [SelfValidation( Ruleset = "WDVResult" )]
        protected void ValidateWDVResult( ValidationResults results )
        {
            ValidationResults r = ValidationUtility.Validate( pattern, "WDVResult" );
            if( !r.IsValid ) results.AddAllResults( r );
        }
    }
}
