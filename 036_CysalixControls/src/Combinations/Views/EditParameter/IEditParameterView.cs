/*
 * View contract for editing one parameter, keyed by an untyped identifier and filled through
 * SetDataObject.
 */
using Cysalix.Controls.Combinations.Interfaces;

namespace Cysalix.Controls.Combinations.Views.EditParameter
{
    public interface IEditParameterView
    {
        object DataObjectID { get; set; }
        void SetDataObject(IParameter parameter);
    }
}
