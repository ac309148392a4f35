/*
 * Holds bookings in a CollectionBase-backed list and exposes it as an IBindingList with change
 * notification but no sorting, searching or indexing. Inserts and removes through the list reach
 * the OnInsertComplete and OnRemoveComplete hooks, which raise ListChanged with ItemAdded or
 * ItemDeleted and the item's index. Clear raises a Reset instead. AddNew appends a new XPO
 * Booking, each with its own UnitOfWork, and returns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using MyData.BookingManagement.Interface;

namespace MyData.BookingManagement.Entity
{
    /// <summary>
    /// Generic Collection class to hold the types of Booking Instances.
    /// </summary>
    /// <typeparam name="BookingType">The BookingType to manage.</typeparam>
    public class BookingCollection<BookingType> : CollectionBase, IBindingList where BookingType : IBooking
    {
        public BookingType this[int idx]
        {
            get { return (BookingType)List[idx]; }
        }

        /// <summary>
        /// Hides CollectionBase.Clear with new rather than overriding it, so a call made through a
        /// CollectionBase reference raises no Reset.
        /// </summary>
        public new void Clear()
        {
            base.Clear();

            // Reset carries index -1 because it refers to no single item.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        public void Add(BookingType appointment)
        {
            List.Add(appointment);
        }

        public int IndexOf(BookingType appointment)
        {
            return List.IndexOf(appointment);
        }

        /// <summary>
        /// The List.Add call goes through OnInsertComplete, so binders get ItemAdded for the new
        /// booking before it is returned.
        /// </summary>
        public object AddNew()
        {
            IBooking result = new MyData.BookingManagement.Entity.XPO.Booking(new DevExpress.Xpo.UnitOfWork());
            List.Add(result);
            return result;
        }

        public bool AllowEdit
        {
            get { return true; }
        }

        public bool AllowNew
        {
            get { return true; }
        }

        public bool AllowRemove
        {
            get { return true; }
        }

        /// <summary>
        /// Backing delegate for the explicit ListChanged accessors; it stays null while nothing is
        /// subscribed.
        /// </summary>
        private ListChangedEventHandler listChangedHandler;
        public event ListChangedEventHandler ListChanged
        {
            add { this.listChangedHandler += value; }
            remove { this.listChangedHandler -= value; }
        }

        internal void OnListChanged(ListChangedEventArgs args)
        {
            // With no subscribers the notification is skipped rather than invoked on null.
            if (listChangedHandler != null)
                listChangedHandler(this, args);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
        }

        protected override void OnInsertComplete(int index, object value)
        {
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
        }

        /// <summary>
        /// These index, sort and find members all throw NotSupportedException, matching
        /// SupportsSorting and SupportsSearching returning false and IsSorted returning false.
        /// </summary>
        public void AddIndex(PropertyDescriptor pd)
        {
            throw new NotSupportedException();
        }

        public void ApplySort(PropertyDescriptor pd, ListSortDirection dir)
        {
            throw new NotSupportedException();
        }

        public int Find(PropertyDescriptor property, object key)
        {
            throw new NotSupportedException();
        }

        public bool IsSorted
        {
            get { return false; }
        }

        public void RemoveIndex(PropertyDescriptor pd)
        {
            throw new NotSupportedException();
        }

        public void RemoveSort()
        {
            throw new NotSupportedException();
        }

        public ListSortDirection SortDirection
        {
            get { throw new NotSupportedException(); }
        }

        public PropertyDescriptor SortProperty
        {
            get { throw new NotSupportedException(); }
        }

        public bool SupportsChangeNotification
        {
            get { return true; }
        }

        public bool SupportsSearching
        {
            get { return false; }
        }

        public bool SupportsSorting
        {
            get { return false; }
        }

        /// <summary>
        /// Each element is cast to BookingType by the foreach, so an element of another type throws
        /// InvalidCastException. The elements before it stay added.
        /// </summary>
        internal void AddRange(IEnumerable collection)
        {
            foreach (BookingType appointment in collection)
                Add(appointment);
        }

        /// <summary>
        /// Adds one element at a time through Add, so ListChanged fires once per element with
        /// ItemAdded, not once for the whole range.
        /// </summary>
        internal void AddRange(IEnumerable<BookingType> collection)
        {
            foreach (BookingType appointment in collection)
                Add(appointment);
        }
    }
}
