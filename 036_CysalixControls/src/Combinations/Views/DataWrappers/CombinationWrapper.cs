/*
 * Wraps a combination for data binding: Description reads and writes the combination's own
 * description and raises a change notice, and validating this wrapper under the Description
 * ruleset runs the combination's Description rules and copies their failures.
 */
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Controls.Toolkit;
using Cysalix.Data.Entity.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Cysalix.Controls.Combinations.Views.DataWrappers
{
    /// <summary>
    /// A combination as the editors bind it: its description, checked by the combination's own
    /// "Description" rules.
    /// </summary>
    [HasSelfValidation]
    public class CombinationWrapper : BaseViewDataWrapper
    {
        private readonly ICombination combination;

        public CombinationWrapper(ICombination combination)
        {
            this.combination = combination;
        }

        public ICombination Combination
        {
            get { return combination; }
        }

        public string Description
        {
            get { return combination.Description; }
            set
            {
                combination.Description = value;
                FirePropertyChanged("Description");
            }
        }

        /// <summary>
        /// HasSelfValidation on the class makes the validation block look for this method; it runs
        /// only when the Description ruleset is validated.
        /// </summary>
        [SelfValidation(Ruleset = "Description")]
        protected void ValidateDescription(ValidationResults results)
        {
            var combinationResults = ValidationUtility.Validate(combination, "Description");
            if (!combinationResults.IsValid) results.AddAllResults(combinationResults);
        }
    }
}
