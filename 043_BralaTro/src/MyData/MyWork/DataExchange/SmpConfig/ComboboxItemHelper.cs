using Cysalix.Data.ComboBox.Data;

namespace MyData.MyWork.DataExchange.SmpConfig
{
    public class ComboboxItemHelper: IComboboxItemHelper
    {
        /// <summary>
        /// Returns the result of AddItem; the changes are saved even when it returns false.
        /// </summary>
        public bool AddItem(string ParentName, string collectionName, string value)
        {
            //Combo box items do not necessarily exist in the combo box store. We need to create a collection based on collection name and add item in the collection
            ComboBoxCollectionIdentifier comboBoxCollectionIdentifier = new ComboBoxCollectionIdentifier(ParentName, collectionName);
            IComboBoxItemCollection comboBoxItemCollection = ComboBoxItemCollectionManager.CollectionManager.GetItemsCollection(comboBoxCollectionIdentifier);

            // Reloads first so the add is checked against the stored items rather than a stale
            // cache.
            comboBoxItemCollection.RefreshItems();
            bool result = comboBoxItemCollection.AddItem(value);
            comboBoxItemCollection.SaveChanges();

            return result;
        }
    }
}
