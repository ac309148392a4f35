/*
 * View contract that lists the states of the combination identified by CombinationID and opens a
 * modal edit form for a chosen state, returning the dialog result.
 */
using Cysalix.Controls.Combinations.Interfaces;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cysalix.Controls.Combinations.Views.SelectCombinationState
{
    public interface ISelectCombinationStateView
    {
        object CombinationID { get; set; }
        void SetData(IEnumerable<ICombinationState> combinationStates);
        DialogResult ShowEditCombinationStateForm(object combinationStateID);
    }
}
