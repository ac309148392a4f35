/*
 * Declares how combobox item collections are obtained by identifier, reloaded or refreshed as a
 * whole or for one identifier, and written back through Update, along with the column names and
 * value length used for their rows.
 */
using System.Data.OleDb;

using Cysalix.Data.Database;
using Cysalix.Common;
using System.Data.SqlClient;

namespace Cysalix.Data.ComboBox.Data
{
    public interface IComboBoxItemCollectionManager
    {
        string FormName_ColumnName { get; }
        string CollectionName_ColumnName { get; }
        string Value_ColumnName { get; }

        int MaxValueLength { get; }

        int Count { get; }

        void Update();

        void Reload();
        void Reload(ComboBoxCollectionIdentifier collectionIdentifier);
        void Refresh();
        void Refresh(ComboBoxCollectionIdentifier collectionIdentifier);

        IComboBoxItemCollection GetItemsCollection(ComboBoxCollectionIdentifier collectionIdentifier);

        /// <summary>
        /// The creator overload lets the caller decide which collection type is built for the
        /// identifier.
        /// </summary>
        IComboBoxItemCollection GetItemsCollection(ComboBoxCollectionIdentifier collectionIdentifier, IComboBoxItemCollectionCreator creator);

        string CreateFilterString(ComboBoxCollectionIdentifier collectionIdentifer);
    }
}
