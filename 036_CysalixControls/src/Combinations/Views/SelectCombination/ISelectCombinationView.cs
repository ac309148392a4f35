/*
 * View contract that lists combinations and opens a modal edit form for one by identifier,
 * returning its Windows Forms dialog result.
 */
using System.Collections.Generic;
using Cysalix.Controls.Combinations.Interfaces;
using System.Windows.Forms;

namespace Cysalix.Controls.Combinations.Views.SelectCombination
{
    public interface ISelectCombinationView
    {
        void SetData(IEnumerable<ICombination> combinations);
        DialogResult ShowEditCombinationForm(object combinationID);
    }
}
