/*
 * Declares the collection-change callback and the three change kinds, numbered explicitly from 0
 * to 2.
 */
namespace Cysalix.Controls.ComboBox.Data
{
    public delegate void ComboBoxCollectionChangedEventHandler(Cysalix.Data.ComboBox.Data.IComboBoxItemCollection sender, ComboBoxCollectionChangedEventArgs eventArgs);

    public enum ComboBoxCollectionChangedType
    {
        ItemAdded = 0,
        ItemDeleted = 1,
        ItemEdited = 2
    }
}
