/*
 * View contract for editing one combination state, keyed by an untyped identifier and filled
 * through SetDataObject.
 */
using Cysalix.Controls.Combinations.Interfaces;

namespace Cysalix.Controls.Combinations.Views.EditCombinationState
{
    public interface IEditCombinationStateView
    {
        object CombinationStateID { get; set; }
        void SetDataObject(ICombinationState combinationState);
    }
}
