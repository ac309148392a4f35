/*
 * View contract for editing one combination, keyed by an untyped identifier and filled through
 * SetDataObject.
 */
using Cysalix.Controls.Combinations.Interfaces;

namespace Cysalix.Controls.Combinations.Views.EditCombination
{
    public interface IEditCombinationView
    {
        object DataObjectID { get; set; }
        void SetDataObject(ICombination combination);
    }
}
