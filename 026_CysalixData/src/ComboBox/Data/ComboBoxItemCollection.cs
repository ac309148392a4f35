using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Cysalix.Controls.ComboBox.Data;

namespace Cysalix.Data.ComboBox.Data
{
    /// <summary>
    /// <para>Class that creates a data collection for a specific combo box</para>
    /// </summary>
    public class ComboBoxItemCollection : IBindingList, IList, ICollection, IComboBoxItemCollection, IEnumerable
    {
        private readonly ComboBoxCollectionIdentifier collectionIdentifier;
        protected readonly DataView DataView;
        private readonly int maxValueLength;

        /// <summary>
        /// Reads from the static CollectionManager, which must be assigned before any collection is
        /// built, or this throws a NullReferenceException.
        /// </summary>
        protected ComboBoxItemCollection(ComboBoxCollectionIdentifier collectionIdentifier, IComboBoxItemTable table)
        {
            maxValueLength = ComboBoxItemCollectionManager.CollectionManager.MaxValueLength;
            this.collectionIdentifier = collectionIdentifier;
            // The view shows only rows matching this identifier's filter, sorted by value. Count,
            // the indexers and enumeration all see only that subset.
            var filterString = ComboBoxItemCollectionManager.CollectionManager.CreateFilterString(collectionIdentifier);
            var sortString = ComboBoxItemCollectionManager.CollectionManager.Value_ColumnName;
            // CurrentRows leaves out deleted rows, so an item removed from the table disappears
            // from this view before the change is saved.
            DataView = new DataView((DataTable)table, filterString, sortString, DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// Gets the data source for this dataCollection.
        /// </summary>
        protected IComboBoxItemTable innerDataSource
        {
            get { return (IComboBoxItemTable)DataView.Table; }
        }

        /// <summary>
        /// Gets the enumerator which enumerates all the items
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // Enumerates a snapshot array, so changes made to the collection during a foreach do
            // not affect the loop in progress.
            return new ComboBoxItemsCollectionEnumerator(Items);
        }

        /// <summary>
        /// Gets or sets the value indicating if the collection allows adding new items
        /// </summary>
        public bool AllowNew
        {
            get { return DataView.AllowNew; }
            set { DataView.AllowNew = value; }
        }

        /// <summary>
        /// Gets or sets the value indicating if the collection allows editing items
        /// </summary>
        public bool AllowEdit
        {
            get
            {
                return DataView.AllowEdit;
            }
            set
            {
                DataView.AllowEdit = value;
            }
        }

        /// <summary>
        /// Gets or sets the value indicating if the collection allows deleting items.
        /// </summary>
        public bool AllowDelete
        {
            get { return DataView.AllowDelete; }
            set { DataView.AllowDelete = value; }
        }

        /// <summary>
        /// Event that is called when the collection has been refreshed
        /// </summary>
        public event EventHandler CollectionRefreshed;
        /// <summary>
        /// Kept private and exposed only through the explicit IBindingList.ListChanged, so controls
        /// bound through IBindingList get notifications from this class and not from the DataView
        /// directly.
        /// </summary>
        private event ListChangedEventHandler listChanged ;

        /// <summary>
        /// Event that is called when an item in the collection has been changed
        /// </summary>
        public event ComboBoxCollectionChangedEventHandler CollectionChanged;


        /// <summary>
        /// Event that is called when the current asset need to be refreshed. This is called after the collection changes.
        /// This setting resides here to ensure that the choice of when to refresh does not reside with form designers who have to make many manual adjustments
        /// </summary>
        public event EventHandler CurrentAssetRefreshRequired;


        /// <summary>
        /// Gets the maximum value length
        /// </summary>
        public int MaxValueLength
        {
            get { return maxValueLength; }
        }

        /// <summary>
        /// Gets the collection identifier that this collection is being created from
        /// </summary>
        public ComboBoxCollectionIdentifier CollectionIdentifier
        {
            get { return collectionIdentifier; }
        }

        /// <summary>
        /// Gets the count of the items in the collection
        /// </summary>

        public int Count
        {
            get { return DataView.Count; }
        }

        /// <summary>
        /// Indexer for the items
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>ComboBoxRowItem class for the index</returns>
        public ComboBoxRowItem this[int index]
        {
            get
            {
                // Each call builds a new ComboBoxRowItem from the row, so two reads of the same
                // index return different objects.
                return ComboBoxRowItem.ConvertFrom(collectionIdentifier, DataView[index].Row);
            }
        }

        /// <summary>
        /// Indexer for finding items based on the value. Returns null if the value does not exist
        /// </summary>
        /// <param name="itemValue">The item value.</param>
        /// <returns></returns>
        public ComboBoxRowItem this[string itemValue]
        {
            get
            {
                // Linear scan through the enumerator, which first copies every row into an array.
                // Each lookup is O(n), and AlreadyExist, CanAdd, CanDelete and CanEdit all go
                // through it.
                return this.Cast<ComboBoxRowItem>().FirstOrDefault(item => item.IsEqual(itemValue));
            }
        }

        public ComboBoxRowItem[] Items
        {
            get
            {
                int index = 0;
                // The array is sized from Count before the loop, which relies on the view not
                // changing while it is filled.
                ComboBoxRowItem[] returnVal = new ComboBoxRowItem[DataView.Count];
                foreach (DataRowView item in DataView)
                {
                    returnVal[index] = ComboBoxRowItem.ConvertFrom(collectionIdentifier, item.Row);
                    index++;
                }
                return returnVal;
            }
        }


        /// <summary>
        /// Refreshes the list of items in this collection from the database
        /// </summary>
        public void RefreshItems()
        {
            // Refill runs before the events fire, so handlers see the reloaded data. For a
            // non-database identifier the manager does nothing, but both events are still raised.
            ComboBoxItemCollectionManager.CollectionManager.Refresh(CollectionIdentifier);
            if (CollectionRefreshed != null)
            {
                CollectionRefreshed(this, new EventArgs());
            }

            if (listChanged != null)
            {
                // Reset with index -1 tells bound controls to rebind the whole list, not a single
                // row.
                listChanged(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }

        /// <summary>
        /// Saves changes to the data source.
        /// </summary>
        public void SaveChanges()
        {
            innerDataSource.UpdateTable();
        }

        #region IList/IBindingList/IListSource Implementation
        int IList.Add(object value)
        {
            // Callers must go through AddItem so that the duplicate and empty checks and the
            // change events always run.
            throw new NotSupportedException("Call AddItem instead.");
        }

        bool IList.Contains(object value)
        {
            // A ComboBoxRowItem is a new object each time, so it is matched by value through
            // IndexOf.
            return ((IList)this).IndexOf(value) >= 0;
        }

        /// <summary>
        /// The only IList mutator passed straight through; it raises neither CollectionChanged nor
        /// listChanged.
        /// </summary>
        void IList.Clear()
        {
            ((IList)DataView).Clear();
        }

        int IList.IndexOf(object value)
        {
            var rowItem = value as ComboBoxRowItem;
            if (rowItem == null)
            {
                return ((IList)DataView).IndexOf(value);
            }

            for (int i = 0; i < DataView.Count; i++)
            {
                if (this[i].IsEqual(rowItem.Value))
                {
                    return i;
                }
            }
            return -1;
        }

        void IList.Insert(int index, object value)
        {
            throw new NotSupportedException();
        }

        void IList.Remove(object value)
        {
            throw new NotSupportedException("Call DeleteItem instead.");
        }

        void IList.RemoveAt(int index)
        {
            throw new NotSupportedException("Call DeleteItem instead.");
        }

        object IList.this[int index]
        {
            get
            {
                // Negative indexes are not caught here; they fail further down in the DataView
                // indexer.
                if (index >= Count)
                {
                    throw new ArgumentOutOfRangeException("index", "Index is not a valid index.");
                }

                return this[index];
            }

            set
            {
                throw new NotSupportedException();
            }
        }

        bool IList.IsFixedSize
        {
            get { return ((IList)DataView).IsFixedSize; }
        }

        bool IList.IsReadOnly
        {
            get { return ((IList)DataView).IsReadOnly; }
        }



        void ICollection.CopyTo(Array array, int index)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array", "Array is null");
            }

            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index", "Index is negative.");
            }


            if (array.Rank > 1)
            {
                throw new ArgumentException("Array is multidimensional.");
            }


            // This check comes before the size check. With an empty view and index equal to
            // array.Length, the copy still throws here.
            if (index >= array.Length)
            {
                throw new ArgumentException("Index is larger than or equal to array size.");
            }

            // Example: an array of length 5, starting index 3 and 3 rows gives 3+3 > 5 and throws.
            if (index + DataView.Count > array.Length)
            {
                throw new ArgumentException(string.Format("Array size is insufficent. Array size is {0}. Starting index is {1}. Data size is {2}.", array.Length,
                                                          index, DataView.Count));
            }

            // Requires exactly ComboBoxRowItem[]. An object[] array is rejected even though it
            // could hold the items.
            if (array.GetType().GetElementType() != typeof(ComboBoxRowItem))
            {
                throw new ArgumentException(string.Format("Array needs to be type of {0}.", typeof(ComboBoxRowItem).Name));
            }

            int currentItemIndex = 0;
            // ReSharper disable LoopCanBeConvertedToQuery
            foreach (DataRowView drView in DataView)
            {
                // ReSharper restore LoopCanBeConvertedToQuery
                array.SetValue(ComboBoxRowItem.ConvertFrom(collectionIdentifier, drView.Row), index + currentItemIndex);
                currentItemIndex++;
            }
        }

        object ICollection.SyncRoot
        {
            get { return ((ICollection)DataView).SyncRoot; }
        }

        bool ICollection.IsSynchronized
        {
            get { return ((ICollection)DataView).IsSynchronized; }
        }

        event ListChangedEventHandler IBindingList.ListChanged
        {
            add
            {
                listChanged += value;
            }
            remove
            {
                listChanged -= value;
            }
        }

        object IBindingList.AddNew()
        {
            throw new NotSupportedException("Call AddItem instead.");
        }

        void IBindingList.AddIndex(PropertyDescriptor property)
        {
            ((IBindingList)DataView).AddIndex(property);
        }

        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            ((IBindingList)DataView).ApplySort(property, direction);
        }

        int IBindingList.Find(PropertyDescriptor property, object key)
        {
            return ((IBindingList)DataView).Find(property, key);
        }

        bool IBindingList.AllowRemove
        {
            get
            {
                return AllowDelete;
            }
        }

        bool IBindingList.SupportsChangeNotification
        {
            get
            {
                // Always true, because this class raises listChanged itself on add, delete, edit
                // and refresh.
                return true;
            }
        }

        bool IBindingList.SupportsSearching
        {
            get { return ((IBindingList)DataView).SupportsSearching; }
        }

        bool IBindingList.SupportsSorting
        {
            get { return ((IBindingList)DataView).SupportsSorting; }
        }

        bool IBindingList.IsSorted
        {
            get { return ((IBindingList)DataView).IsSorted; }
        }

        PropertyDescriptor IBindingList.SortProperty
        {
            get { return ((IBindingList)DataView).SortProperty; }
        }

        ListSortDirection IBindingList.SortDirection
        {
            get { return ((IBindingList)DataView).SortDirection; }
        }

        void IBindingList.RemoveIndex(PropertyDescriptor property)
        {
            ((IBindingList)DataView).RemoveIndex(property);
        }

        void IBindingList.RemoveSort()
        {
            ((IBindingList)DataView).RemoveSort();
        }
        #endregion

        /// <summary>
        /// Whether the item can be added
        /// </summary>
        /// <param name="value">Value for the new item. Image is automatically selected</param>
        /// <returns>True if the item can be added</returns>
        public bool CanAdd(string value)
        {
            // Whitespace-only input is rejected. The untrimmed value is what the duplicate check
            // and the table receive.
            if (value == null || string.IsNullOrEmpty(value.Trim()))
            {
                return false;
            }

            // The ToString is typically overridden. If overridden check <see cref="IComboBoxItem"/> for the format defined in this code.
            return !AlreadyExist(value);
        }

        /// <summary>
        /// Add the new item to the collection. This can still fail for some reason and should be handled
        /// </summary>
        /// <param name="value">Value for the new item. Image is automatically selected</param>
        /// <returns>True if the item was added</returns>
        public bool AddItem(string value)
        {
            // CanAdd runs a full scan, and Add does not check again, so another writer could add
            // the same value between the two calls.
            if (CanAdd(value) == false)
            {
                return false;
            }
            return Add(value);
        }

        /// <summary>
        /// Calls the DataSet to add the item. The collection manager is set to refresh.
        /// </summary>
        /// <param name="value">The value of the item to be added</param>
        /// <returns></returns>
        protected virtual bool Add(string value)
        {
            try
            {
                // Any exception from the table or from a CollectionChanged handler is swallowed
                // and reported as false. A handler failure can therefore return false after the
                // row was already added.
                var newItem = innerDataSource.AddItem(collectionIdentifier, value);
                OnItemAdded(newItem);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Event raised when an item is added. Triggers both the ComboBoxCollectionChange event and the list changed event
        /// </summary>
        /// <param name="newItem"></param>
        protected virtual void OnItemAdded(ComboBoxRowItem newItem)
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new ComboBoxCollectionChangedEventArgs(ComboBoxCollectionChangedType.ItemAdded, newItem));
            }

            if (listChanged != null)
            {
                // The index comes from IList.IndexOf, which finds the new item by its value in
                // the view.
                listChanged(this, new ListChangedEventArgs(ListChangedType.ItemAdded, ((IList)this).IndexOf(newItem)));
            }
        }

        /// <summary>
        /// Checks whether an item can be deleted
        /// </summary>
        /// <param name="value">Name of the item. Needs to be exact match for <see cref="IComboBoxItem.Value"/></param>
        /// <returns>True if the item exists. Wil return false if value is null or empty</returns>
        public bool CanDelete(string value)
        {
            return AlreadyExist(value);
        }

        /// <summary>
        /// Delete an item if the item exists.
        /// </summary>
        /// <param name="value">Value for the item. Needs to be exact match for <see cref="IComboBoxItem.Value"/></param>
        /// <returns>True if the item is deleted</returns>
        public bool DeleteItem(string value)
        {
            if (CanDelete(value) == false)
            {
                // Throws for a missing value rather than returning false, unlike AddItem and
                // EditItem.
                throw new ArgumentOutOfRangeException(String.Format("{0} does not exist in this collection.", value));
            }

            return Delete(value);
        }

        /// <summary>
        /// Delete an item if the item exists.
        /// </summary>
        /// <param name="row">Row Item that defines this part.</param>
        /// <returns>True if the item is deleted</returns>
        public bool DeleteItem(ComboBoxRowItem row)
        {
            return DeleteItem(row.Value);
        }

        /// <summary>
        /// Delete all allowable combo boxes
        /// </summary>
        public void DeleteAll()
        {
            // Loops over a snapshot taken by Items, so deleting rows does not upset the loop. The
            // first failed delete returns false and the loop goes on.
            foreach (var comboBoxItem in Items)
            {
                DeleteItem(comboBoxItem.Value);
            }
        }

        /// <summary>
        /// Calls the DataSet to delete the item. The collection manager is set to refresh.
        /// </summary>
        /// <param name="value">Name of the ite to be deleted</param>
        /// <returns>True if the item is deleted</returns>
        protected virtual bool Delete(string value)
        {
            try
            {
                // Read before the delete, because the view leaves a deleted row out.
                int index = ((IList)this).IndexOf(new ComboBoxRowItem(collectionIdentifier, value));
                var newItem = innerDataSource.DeleteItem(collectionIdentifier, value);
                OnItemDeleted(newItem, index);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Event raised when an item is deleted. Triggers both the ComboBoxCollectionChange event and the list changed event
        /// </summary>
        /// <param name="newItem"></param>
        /// <param name="index">The item's index in the view before it was deleted</param>
        protected virtual void OnItemDeleted(ComboBoxRowItem newItem, int index)
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new ComboBoxCollectionChangedEventArgs(ComboBoxCollectionChangedType.ItemDeleted, newItem));
            }

            if (listChanged != null)
            {
                listChanged(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
            }
        }

        /// <summary>
        /// Checks whether an item can be edited
        /// </summary>
        /// <param name="oldValue">Name of the existing item. Needs to be exact match for a match for <see cref="IComboBoxItem.Value"/>order to return true.</param>
        /// <param name="newValue">Value for the new item.</param>
        /// <returns>True if the existing item exsits and the new item doesnt</returns>
        public bool CanEdit(string oldValue, string newValue)
        {
            // The old value must exist or this throws. Only after that is the new value checked.
            if (CanDelete(oldValue) == false)
            {
                throw new ArgumentOutOfRangeException(String.Format("{0} does not exist in this collection.", oldValue));
            }

            if (CanAdd(newValue) == false)
            {
                return false;
            }

            // Only reached when CanAdd passed, so newValue is not null here.
            var newItemText = newValue.Trim();
            var oldItemText = oldValue.Trim();

            // This is a guard clause.
            if (oldItemText == newItemText)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Edit an item in the collection
        /// </summary>
        /// <param name="row">Row item for the item to be edited. </param>
        /// <param name="newValue">Value for the new item.</param>
        /// <returns>True if the item was edited</returns>
        public bool EditItem(ComboBoxRowItem row, string newValue)
        {
            return EditItem(row.Value, newValue);
        }

        /// <summary>
        /// Edit an item in the collection
        /// </summary>
        /// <param name="oldValue">Name of the existing item. Needs to be exact match for a match for <see cref="IComboBoxItem.Value"/>order to be last.</param>
        /// <param name="newValue">Value for the new item. Image is automatically selected</param>
        /// <returns>True if the item was added</returns>
        public bool EditItem(string oldValue, string newValue)
        {
            if (CanEdit(oldValue, newValue) == false)
            {
                return false;
            }

            return Edit(oldValue, newValue);
        }

        /// <summary>
        /// Calls the DataSet to edit the item. The collection manager is set to refresh.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">Name of the new item to be added</param>
        /// <returns>True if the item is edited</returns>
        protected virtual bool Edit(string oldValue, string newValue)
        {
            try
            {
                // Captured before the edit so the event can report the value the item had before
                // the rename.
                var clonedOldItem = new ComboBoxRowItem(CollectionIdentifier, oldValue);
                var updatedItem = innerDataSource.EditItem(collectionIdentifier, oldValue, newValue);
                OnItemEdited(updatedItem, clonedOldItem);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Event raised when an item is changed. Triggers both the ComboBoxCollectionChange event and the list changed event
        /// </summary>
        /// <param name="newItem"></param>
        /// <param name="oldItem"></param>
        protected virtual void OnItemEdited(ComboBoxRowItem newItem, ComboBoxRowItem oldItem)
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, new ComboBoxCollectionChangedEventArgs(ComboBoxCollectionChangedType.ItemEdited, newItem, oldItem));
            }

            if (listChanged != null)
            {
                // Looked up after the rename. Because the view is sorted by value, the edited item
                // may now sit at a new index.
                listChanged(this, new ListChangedEventArgs(ListChangedType.ItemChanged, ((IList)this).IndexOf(newItem)));
            }
        }

        /// <summary>
        /// Refreshes the current asset in case there has been a change that has been made
        /// </summary>
        public void RefreshCurrentAsset()
        {
            if (CurrentAssetRefreshRequired != null)
            {
                CurrentAssetRefreshRequired(this, new EventArgs());
            }
        }

        #region ObjectOverrides/Helpers
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override String ToString()
        {
            string format = "{0}:" + Environment.NewLine +
                                    "Count = {1}" + Environment.NewLine +
                                    "AllowNew = {2}" + Environment.NewLine +
                                    "AllowEdit = {3}" + Environment.NewLine +
                                    "AllowDelete = {4}" + Environment.NewLine +
                                    "CollectionIdentifier = {5}" + Environment.NewLine;
            return string.Format(format, GetType().Name, Count, AllowNew, AllowEdit, AllowDelete,
                collectionIdentifier);
        }
        #endregion

        /// <summary>
        /// Does a soft exist check on whether the item exists. Uses the <see cref="IComboBoxItem.Value"/> as the check
        /// </summary>
        /// <param name="value">Value of the item</param>
        /// <returns></returns>
        protected bool AlreadyExist(string value)
        {
            // Exact, case-sensitive match through ComboBoxRowItem.IsEqual on the untrimmed value.
            return this[value] != null;
        }

        #region Innerclasses
        /// <summary>
        /// This class implements IEnumerator. Does not implement IEnumerator<![CDATA[<T>]]> to avoid runtime type check.
        /// </summary>
        private class ComboBoxItemsCollectionEnumerator : IEnumerator
        {
            public readonly ComboBoxRowItem[] list;
            private int position = -1;

            public ComboBoxItemsCollectionEnumerator(ComboBoxRowItem[] list)
            {
                this.list = list;
            }

            public bool MoveNext()
            {
                position++;
                // MoveNext keeps moving past the end, so after it returns false, Current throws
                // until Reset is called.
                return (position < list.Length);
            }

            public void Reset()
            {
                position = -1;
            }

            //This class will try to index the array
            public object Current
            {
                get
                {
                    try
                    {
                        return list[position];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // Throws before the first MoveNext (position -1) and after the end.
                        throw new IndexOutOfRangeException();
                    }
                }
            }
        }
        #endregion

        #region Default Creator
        /// <summary>
        /// A class inheriting from IItemCombobox collection creator that is used as the default. 
        /// </summary>
        public class DefaultCreator : IComboBoxItemCollectionCreator
        {
            private static IComboBoxItemCollectionCreator instance;

            /// <summary>
            /// Gets the value of the static object instance of this default creator.
            /// </summary>
            public static IComboBoxItemCollectionCreator Instance
            {
                // Lazy setup without a lock. Two threads may each build an instance; this is
                // harmless because the creator holds no state.
                get { return instance ?? (instance = new DefaultCreator()); }
            }

            /// <summary>
            /// Creates a new ItemCombobox collection.
            /// </summary>
            /// <param name="collectionIdentifier">Identifier for the <see cref="ComboBoxItemCollection"/>.</param>
            /// <param name="dataTable">Data table that holds the items.</param>
            /// <returns>New <see cref="ComboBoxItemCollection"/>.</returns>
            public IComboBoxItemCollection CreateCollection(ComboBoxCollectionIdentifier collectionIdentifier,
                IComboBoxItemTable dataTable)
            {
                // Going through the creator lets derived collection types be supplied through
                // GetItemsCollection.
                return new ComboBoxItemCollection(collectionIdentifier, dataTable);
            }
        }
        #endregion
    }
}
