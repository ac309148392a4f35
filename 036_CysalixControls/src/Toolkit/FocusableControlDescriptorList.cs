#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Cysalix.Controls.Toolkit
{
    /// <summary>
    /// Represents a collection of <see cref="FocusableControlDescriptor"/> objects.
    /// </summary>
    public class FocusableControlDescriptorList : IList<FocusableControlDescriptor>, IBindingList, IList, ICollection,
                                                  ICancelAddNew, IRaiseItemChangedEvents
    {
        #region Error messages

        private const string INVALID_ITEM_TYPE_ERROR_MESSAGE = "Item is not an FocusableControlDescriptor object.";

        #endregion

        #region Fields

        /// <summary>
        /// Mirrors innerList keyed by control, so every add and remove path must update both or
        /// lookups by control go stale.
        /// </summary>
        private readonly Dictionary<Control, FocusableControlDescriptor> controlIndexDictionary =
            new Dictionary<Control, FocusableControlDescriptor>();

        private readonly BindingList<FocusableControlDescriptor> innerList = new BindingList<FocusableControlDescriptor>();

        private ListChangedEventHandler ListChangedEvent;

        #endregion

        #region Construction

        /// <summary>
        /// Default constructor
        /// </summary>
        public FocusableControlDescriptorList()
        {
            // Relays the inner list's notifications so subscribers see this list as the sender.
            innerList.ListChanged += innerList_ListChanged;
        }

        private void innerList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (ListChangedEvent != null)
            {
                ListChangedEvent(this, e);
            }
        }

        #endregion

        #region Inner list maintenance

        private void insert(int index, FocusableControlDescriptor item)
        {
            innerList.Insert(index, item);
            // Dictionary.Add throws on a second descriptor for the same control, after the item is
            // already in innerList.
            controlIndexDictionary.Add(item.Control, item);
        }

        private bool remove(FocusableControlDescriptor item)
        {
            bool result = innerList.Remove(item);
            // The key is removed even when innerList.Remove found nothing.
            controlIndexDictionary.Remove(item.Control);
            return result;
        }

        #endregion

        #region Lookups

        /// <summary>
        /// Gets the <see cref="FocusableControlDescriptor"/> associated with
        /// the specified control.
        /// </summary>
        public FocusableControlDescriptor this[Control c]
        {
            // Returns null rather than throwing when the control has no descriptor.
            get
            {
                FocusableControlDescriptor desc;
                controlIndexDictionary.TryGetValue(c, out desc);
                return desc;
            }
        }

        /// <summary>
        /// Determines if the <see cref="FocusableControlDescriptor"/> list contains
        /// the specified control.
        /// </summary>
        public bool Contains(Control c)
        {
            return this[c] != null;
        }

        #endregion

        #region IBindingList Members

        /// <summary>
        /// Occurs when the list changes or an item in the list changes.
        /// </summary>
        public event ListChangedEventHandler ListChanged
        {
            // Lock-free subscribe: retries until no other thread replaced the delegate between
            // read and swap.
            add
            {
                ListChangedEventHandler originalValue;
                ListChangedEventHandler savedValue;
                do
                {
                    originalValue = ListChangedEvent;
                    savedValue = (ListChangedEventHandler)Delegate.Combine(originalValue, value);
                }
                while (originalValue != System.Threading.Interlocked.CompareExchange(ref ListChangedEvent, savedValue,
                                                                                     originalValue));
            }

            // Same compare-and-swap loop as add, using Delegate.Remove.
            remove
            {
                ListChangedEventHandler originalValue;
                ListChangedEventHandler savedValue;
                do
                {
                    originalValue = ListChangedEvent;
                    savedValue = (ListChangedEventHandler)Delegate.Remove(originalValue, value);
                }
                while (originalValue != System.Threading.Interlocked.CompareExchange(ref ListChangedEvent, savedValue,
                                                                                     originalValue));
            }
        }

        /// <summary>
        /// Adds a new item to the list.
        /// </summary>
        public object AddNew()
        {
            // The new item is indexed right away; CancelNew undoes both the item and its index
            // entry.
            FocusableControlDescriptor item = innerList.AddNew();
            controlIndexDictionary.Add(item.Control, item);
            return item;
        }

        void IBindingList.AddIndex(PropertyDescriptor property)
        {
            ((IBindingList)innerList).AddIndex(property);
        }

        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            ((IBindingList)innerList).ApplySort(property, direction);
        }

        int IBindingList.Find(PropertyDescriptor property, object key)
        {
            return ((IBindingList)innerList).Find(property, key);
        }

        void IBindingList.RemoveIndex(PropertyDescriptor property)
        {
            ((IBindingList)innerList).RemoveIndex(property);
        }

        void IBindingList.RemoveSort()
        {
            ((IBindingList)innerList).RemoveSort();
        }

        /// <summary>
        /// Gets whether you can add items to the list using <see cref="AddNew"/>.
        /// </summary>
        public bool AllowNew
        {
            get { return innerList.AllowNew; }
        }

        /// <summary>
        /// Gets whether you can update items in the list.
        /// </summary>
        public bool AllowEdit
        {
            get { return innerList.AllowEdit; }
        }

        /// <summary>
        /// Gets whether you can remove items from the list, using <see cref="System.Collections.IList.Remove"/> or <see cref="System.Collections.IList.RemoveAt"/>.
        /// </summary>
        public bool AllowRemove
        {
            get { return innerList.AllowRemove; }
        }

        bool IBindingList.SupportsChangeNotification
        {
            get { return ((IBindingList)innerList).SupportsChangeNotification; }
        }

        bool IBindingList.SupportsSearching
        {
            get { return ((IBindingList)innerList).SupportsSearching; }
        }

        bool IBindingList.SupportsSorting
        {
            get { return ((IBindingList)innerList).SupportsSorting; }
        }

        bool IBindingList.IsSorted
        {
            get { return ((IBindingList)innerList).IsSorted; }
        }

        PropertyDescriptor IBindingList.SortProperty
        {
            get { return ((IBindingList)innerList).SortProperty; }
        }

        ListSortDirection IBindingList.SortDirection
        {
            get { return ((IBindingList)innerList).SortDirection; }
        }

        #endregion

        #region IList Members

        /// <summary>
        /// Rejects null as well as other types, because the is check fails for null.
        /// </summary>
        int IList.Add(object value)
        {
            if (!(value is FocusableControlDescriptor))
            {
                throw new ArgumentException(INVALID_ITEM_TYPE_ERROR_MESSAGE);
            }
            FocusableControlDescriptor item = value as FocusableControlDescriptor;
            int result = ((IList)innerList).Add(item);
            controlIndexDictionary.Add(item.Control, item);
            return result;
        }

        bool IList.Contains(object value)
        {
            return ((IList)innerList).Contains(value);
        }

        /// <summary>
        /// Removes all items from the list.
        /// </summary>
        public void Clear()
        {
            // Clears innerList first, so ListChanged handlers that read this list still find Count
            // at zero.
            innerList.Clear();
            controlIndexDictionary.Clear();
        }

        int IList.IndexOf(object value)
        {
            return ((IList)innerList).IndexOf(value);
        }

        void IList.Insert(int index, object value)
        {
            if (!(value is FocusableControlDescriptor))
            {
                throw new ArgumentException(INVALID_ITEM_TYPE_ERROR_MESSAGE);
            }
            insert(index, value as FocusableControlDescriptor);
        }

        void IList.Remove(object value)
        {
            if (!(value is FocusableControlDescriptor))
            {
                throw new ArgumentException(INVALID_ITEM_TYPE_ERROR_MESSAGE);
            }
            remove(value as FocusableControlDescriptor);
        }

        /// <summary>
        /// Removes the item at the specified index.
        /// </summary>
        public void RemoveAt(int index)
        {
            // Index is resolved to the item so removal also drops its dictionary entry.
            FocusableControlDescriptor target = innerList[index];
            remove(target);
        }

        object IList.this[int index]
        {
            get { return this[index]; }
            set
            {
                if (!(value is FocusableControlDescriptor))
                {
                    throw new ArgumentException(INVALID_ITEM_TYPE_ERROR_MESSAGE);
                }
                // Goes through the typed indexer so the dictionary follows the replaced item.
                this[index] = (value as FocusableControlDescriptor);
            }
        }

        bool IList.IsFixedSize
        {
            get { return ((IList)innerList).IsFixedSize; }
        }

        #endregion

        #region ICollection Members

        object ICollection.SyncRoot
        {
            get { return ((ICollection)innerList).SyncRoot; }
        }

        bool ICollection.IsSynchronized
        {
            get { return ((ICollection)innerList).IsSynchronized; }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)innerList).CopyTo(array, index);
        }

        /// <summary>
        /// Gets the number of items.
        /// </summary>
        public int Count
        {
            get { return innerList.Count; }
        }

        bool IList.IsReadOnly
        {
            get { return ((IList)innerList).IsReadOnly; }
        }

        #endregion

        #region ICancelAddNew Members

        /// <summary>
        /// Cancels a previous call to <see cref="AddNew"/>.
        /// </summary>
        public void CancelNew(int itemIndex)
        {
            // The item is read before CancelNew removes it, because its control is needed to drop
            // the index entry.
            FocusableControlDescriptor item = innerList[itemIndex];
            int countBefore = innerList.Count;
            innerList.CancelNew(itemIndex);
            if (innerList.Count < countBefore)
            {
                controlIndexDictionary.Remove(item.Control);
            }
        }

        /// <summary>
        /// Commits a pending new item added by <see cref="AddNew"/>.
        /// </summary>
        public void EndNew(int itemIndex)
        {
            innerList.EndNew(itemIndex);
        }

        #endregion

        #region IList<FocusableControlDescriptor> Members

        /// <summary>
        /// Gets the index in the list of the specified item.
        /// </summary>
        /// <param name="item">The item to find.</param>
        /// <returns>The index of the item, or -1 if the item is not in the list.</returns>
        public int IndexOf(FocusableControlDescriptor item)
        {
            return innerList.IndexOf(item);
        }

        /// <summary>
        /// Inserts an item to the list at the specified index.
        /// </summary>
        /// <param name="index">The index at which the item should be inserted.</param>
        /// <param name="item">The item to insert.</param>
        public void Insert(int index, FocusableControlDescriptor item)
        {
            insert(index, item);
        }

        /// <summary>
        /// Removes all items from the <see cref="FocusableControlDescriptorList"/>.
        /// </summary>
        void ICollection<FocusableControlDescriptor>.Clear()
        {
            Clear();
        }

        /// <summary>
        /// Gets a value whether the list contains the specified object.
        /// </summary>
        /// <param name="item">The <see cref="FocusableControlDescriptor"/> to evaluate.</param>
        /// <returns><c>true</c> if the list contains the specified item, <c>false</c> otherwise.</returns>
        public bool Contains(FocusableControlDescriptor item)
        {
            return innerList.Contains(item);
        }

        /// <summary>
        /// Copies the collection to an array.
        /// </summary>
        /// <param name="array">The array to copy to.</param>
        /// <param name="arrayIndex">The starting index in the target array.</param>
        public void CopyTo(FocusableControlDescriptor[] array, int arrayIndex)
        {
            innerList.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Removes the specified item from the list.
        /// </summary>
        /// <param name="item">The item to remove.</param>
        public bool Remove(FocusableControlDescriptor item)
        {
            return remove(item);
        }

       
        /// <summary>
        /// Gets the number of items in the <see cref="FocusableControlDescriptorList"/>.
        /// </summary>
        int ICollection<FocusableControlDescriptor>.Count
        {
            get { return innerList.Count; }
        }

        /// <summary>
        /// Removes the item at the specified index.
        /// </summary>
        /// <param name="index">The index of the item to remove.</param>
        void IList<FocusableControlDescriptor>.RemoveAt(int index)
        {
            RemoveAt(index);
        }

        #endregion

        #region ICollection<FocusableControlDescriptor> Members

        /// <summary>
        /// Gets or sets the item at the specified index.
        /// </summary>
        public FocusableControlDescriptor this[int index]
        {
            get
            {
                return innerList[index];
            }

            set
            {
                // Replaces the item in innerList and moves the dictionary entry to the new control.
                FocusableControlDescriptor old = innerList[index];
                innerList[index] = value;
                controlIndexDictionary.Remove(old.Control);
                controlIndexDictionary[value.Control] = value;
            }
        }

        /// <summary>
        /// Adds a new item to the list.
        /// </summary>
        /// <param name="item">The item to add.</param>
        public void Add(FocusableControlDescriptor item)
        {
            innerList.Add(item);
            // A control already present makes Add throw after the item has been added to
            // innerList.
            controlIndexDictionary.Add(item.Control, item);
        }

        /// <summary>
        /// Gets whether the list is read-only.
        /// </summary>
        bool ICollection<FocusableControlDescriptor>.IsReadOnly
        {
            get { return ((ICollection<FocusableControlDescriptor>)innerList).IsReadOnly; }
        }

        #endregion

        #region IEnumerable<FocusableControlDescriptor> Members

        /// <summary>
        /// Gets an enumerator that can iterate over the items.
        /// </summary>
        /// <returns>An enumerator that can iterate over the items.</returns>
        public IEnumerator<FocusableControlDescriptor> GetEnumerator()
        {
            return innerList.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Gets an enumerator that can iterate over the items.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return innerList.GetEnumerator();
        }

        #endregion

        #region IRaiseItemChangedEvents Members

        /// <summary>
        /// Gets whether the list raises <see cref="ListChanged"/> events.
        /// </summary>
        public bool RaisesItemChangedEvents
        {
            // Reports the inner list's RaiseListChangedEvents setting.
            get { return innerList.RaiseListChangedEvents; }
        }

        #endregion
    }
}
