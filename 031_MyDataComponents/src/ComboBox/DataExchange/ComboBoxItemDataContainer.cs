/*
 * Copies combo box items into a single string-typed table, one row per item, and hands the data
 * set to the data-exchange base container. With no items, the table is empty and ready to receive
 * an import.
 */
using System.Collections.Generic;
using System.Data;
using Cysalix.Data.ComboBox.Data;

namespace MyData.Components.ComboBox.DataExchange
{
    /// <summary>
    /// Combo box items as one table for export and import: each item's collection, parent form and
    /// value. Built from the items to export, or empty (null) to receive an import.
    /// </summary>
    public class ComboBoxItemDataContainer : Cysalix.DataExchange.Core.DataContainer
    {
        public ComboBoxItemDataContainer(IEnumerable<IComboBoxRowItem> items)
            : this(new DataSet("ComboBoxItems"), items ?? new IComboBoxRowItem[0])
        {
        }

        private ComboBoxItemDataContainer(DataSet dataSet, IEnumerable<IComboBoxRowItem> items)
            : base(fill(dataSet, items), false, "ComboBoxItems")
        {
            ComboBoxItems = (ComboBoxItemsDataTable)dataSet.Tables["ComboBoxItems"];
        }

        public ComboBoxItemsDataTable ComboBoxItems { get; private set; }

        private static DataSet fill(DataSet dataSet, IEnumerable<IComboBoxRowItem> items)
        {
            var table = new ComboBoxItemsDataTable();
            dataSet.Tables.Add(table);
            foreach (var item in items)
                table.Rows.Add(item.CollectionName, item.ParentFormName, item.Value);
            return dataSet;
        }

        public class ComboBoxItemsDataTable : DataTable
        {
            public ComboBoxItemsDataTable()
                : base("ComboBoxItems")
            {
                collectionNameColumn = Columns.Add("CollectionName", typeof(string));
                parentFormNameColumn = Columns.Add("ParentFormName", typeof(string));
                itemValueColumn = Columns.Add("Value", typeof(string));
            }

            public DataColumn collectionNameColumn { get; private set; }

            public DataColumn parentFormNameColumn { get; private set; }

            public DataColumn itemValueColumn { get; private set; }
        }
    }
}
