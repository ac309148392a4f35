/*
 * Handler signature for changes to an editable combo box's item collection, passing the sender,
 * the collection and the change details.
 */
using Cysalix.Controls.ComboBox.Data;
using Cysalix.Data.ComboBox.Data;

namespace Cysalix.Controls.ComboBox
{
    public delegate void EditableComboBoxDataSourceModifiedEventHandler(EditableComboBox sender, IComboBoxItemCollection collection, ComboBoxCollectionChangedEventArgs args);
}
