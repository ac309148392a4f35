/*
 * View contract that lists the parameters of the combination identified by CombinationID and opens
 * a modal edit form for one, returning the dialog result.
 */
using Cysalix.Controls.Combinations.Interfaces;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cysalix.Controls.Combinations.Views.SelectParameter
{
    public interface ISelectParameterView
    {
        object CombinationID { get; set; }
        void SetData(IEnumerable<IParameter> parameters);
        DialogResult ShowEditParameterForm(object parameterID);
    }
}
