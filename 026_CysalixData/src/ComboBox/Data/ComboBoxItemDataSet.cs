using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Cysalix.Data.Database;

namespace Cysalix.Data.ComboBox.Data
{
    /// <summary>
    /// The combo box items: the database's ComboBoxItems table, and a table of the same shape for
    /// lists that are not kept in the database.
    /// </summary>
    public class ComboBoxItemDataSet : DataSet
    {
        private const string comboBoxItemsTableName = "ComboBoxItems";
        private readonly ICysalixDataTableHelperCreator dataTableHelperCreator;
        private IDatabaseService databaseService;
        private readonly ComboBoxItemTable editableComboBoxItems;
        private bool filled = true;

        public ComboBoxItemDataSet(ICysalixDataTableHelperCreator dataTableHelperCreator)
        {
            this.dataTableHelperCreator = dataTableHelperCreator;
            editableComboBoxItems = new ComboBoxItemTable(comboBoxItemsTableName, this);
            NonEditableComboBoxItems = new ComboBoxItemTable("NonEditable" + comboBoxItemsTableName, null);
            Tables.Add(editableComboBoxItems);
            Tables.Add(NonEditableComboBoxItems);
        }

        /// <summary>
        /// The database's items, read at the table's first use after InitDataSet.
        /// </summary>
        public ComboBoxItemTable EditableComboBoxItems
        {
            get
            {
                lock (Tables)
                {
                    if (!filled)
                    {
                        FillDataSet();
                    }
                }
                return editableComboBoxItems;
            }
        }

        public ComboBoxItemTable NonEditableComboBoxItems { get; private set; }

        public string FormName_ColumnName
        {
            get { return ComboBoxItemTable.FormNameColumn; }
        }

        public string CollectionName_ColumnName
        {
            get { return ComboBoxItemTable.CollectionNameColumn; }
        }

        public string Value_ColumnName
        {
            get { return ComboBoxItemTable.ValueColumn; }
        }

        /// <summary>
        /// The value column's length in the database, once the table has been filled; 0 when it
        /// is not known.
        /// </summary>
        public int MaxValueLength
        {
            get
            {
                int maxLength = EditableComboBoxItems.Columns[Value_ColumnName].MaxLength;
                return maxLength > 0 ? maxLength : 0;
            }
        }

        /// <summary>
        /// The items are read at the table's first use, not here: the admin utility builds the
        /// manager before a blank database's install has made the table.
        /// </summary>
        public void InitDataSet(IDatabaseService objectFactory)
        {
            databaseService = objectFactory;
            filled = false;
        }

        /// <summary>
        /// A DataView filter for the items of one list.
        /// </summary>
        public string CreateFilterString(ComboBoxCollectionIdentifier collectionIdentifier)
        {
            return string.Format("{0} = '{1}' AND {2} = '{3}'",
                                 FormName_ColumnName, collectionIdentifier.FormName.Replace("'", "''"),
                                 CollectionName_ColumnName, collectionIdentifier.CollectionName.Replace("'", "''"));
        }

        public void FillDataSet()
        {
            fill(null);
            filled = true;
        }

        public void FillDataSet(ComboBoxCollectionIdentifier collectionIdentifier)
        {
            var parameters = new Dictionary<string, object>
                                 {
                                     { "@formName", collectionIdentifier.FormName },
                                     { "@collectionName", collectionIdentifier.CollectionName }
                                 };
            fill(new WherePackage(string.Format("[{0}] = @formName AND [{1}] = @collectionName", FormName_ColumnName, CollectionName_ColumnName), parameters));
        }

        public void ReloadDataSet()
        {
            editableComboBoxItems.Clear();
            FillDataSet();
        }

        public void ReloadDataSet(ComboBoxCollectionIdentifier collectionIdentifier)
        {
            // Rows are taken out of the table, not deleted, so nothing is removed from the database.
            foreach (DataRow row in EditableComboBoxItems.Select(CreateFilterString(collectionIdentifier)))
            {
                EditableComboBoxItems.Rows.Remove(row);
            }
            FillDataSet(collectionIdentifier);
        }

        public void UpdateDataSet()
        {
            EditableComboBoxItems.UpdateTable();
            NonEditableComboBoxItems.UpdateTable();
        }

        internal void UpdateDatabase(DataTable table)
        {
            using (DbConnection connection = databaseService.CreateConnection())
            {
                connection.Open();
                using (var helper = dataTableHelperCreator.CreateDataTableHelper(table, databaseService))
                {
                    helper.UpdateDataTable(connection, false);
                }
            }
        }

        private void fill(WherePackage where)
        {
            using (DbConnection connection = databaseService.CreateConnection())
            {
                connection.Open();
                using (var helper = dataTableHelperCreator.CreateDataTableHelper(editableComboBoxItems, databaseService))
                {
                    helper.FillDataTable(where, connection);
                }
            }
        }
    }

    /// <summary>
    /// One table of combo box items; its rows are keyed by form, list and value, so a refill
    /// merges instead of adding the same item again.
    /// </summary>
    public class ComboBoxItemTable : DataTable, IComboBoxItemTable
    {
        public const string FormNameColumn = "parentFormName";
        public const string CollectionNameColumn = "collectionName";
        public const string ValueColumn = "itemValue";

        private readonly ComboBoxItemDataSet database;

        internal ComboBoxItemTable(string tableName, ComboBoxItemDataSet database)
            : base(tableName)
        {
            this.database = database;
            var formName = Columns.Add(FormNameColumn, typeof(string));
            var collectionName = Columns.Add(CollectionNameColumn, typeof(string));
            var value = Columns.Add(ValueColumn, typeof(string));
            PrimaryKey = new[] { formName, collectionName, value };
        }

        public ComboBoxRowItem AddItem(ComboBoxCollectionIdentifier id, string value)
        {
            Rows.Add(id.FormName, id.CollectionName, value);
            return new ComboBoxRowItem(id, value);
        }

        public ComboBoxRowItem DeleteItem(ComboBoxCollectionIdentifier id, string value)
        {
            findRow(id, value).Delete();
            return new ComboBoxRowItem(id, value);
        }

        public ComboBoxRowItem EditItem(ComboBoxCollectionIdentifier id, string oldValue, string newValue)
        {
            findRow(id, oldValue)[ValueColumn] = newValue;
            return new ComboBoxRowItem(id, newValue);
        }

        /// <summary>
        /// The database's table is written to the database; the other one only keeps its changes.
        /// </summary>
        public void UpdateTable()
        {
            if (database != null)
            {
                database.UpdateDatabase(this);
            }
            AcceptChanges();
        }

        private DataRow findRow(ComboBoxCollectionIdentifier id, string value)
        {
            DataRow row = Rows.Find(new object[] { id.FormName, id.CollectionName, value });
            if (row == null)
            {
                throw new System.ArgumentOutOfRangeException("value", string.Format("{0} does not exist in this collection.", value));
            }
            return row;
        }
    }
}
