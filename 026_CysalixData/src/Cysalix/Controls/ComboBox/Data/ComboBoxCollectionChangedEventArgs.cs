using System;
using Cysalix.Data.ComboBox.Data;

namespace Cysalix.Controls.ComboBox.Data
{
    /// <summary>
    /// Combo Box item value changed event args. Holds a reference to the old and new items where applicable
    /// </summary>
    public class ComboBoxCollectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Both item references are fixed at construction, so a handler cannot swap the items seen
        /// by later handlers of the same event.
        /// </summary>
        private readonly ComboBoxRowItem newItem;
        private readonly ComboBoxRowItem oldItem;
        private readonly ComboBoxCollectionChangedType actionType;

        #region Public Properties
        /// <summary>
        /// Reference to the new item
        /// </summary>
        public ComboBoxRowItem NewItem
        {
            get { return newItem; }
        }

        /// <summary>
        /// Reference fo the old item
        /// </summary>
        public ComboBoxRowItem OldItem
        {
            get { return oldItem; }
        }

        /// <summary>
        /// Action that the collection is taking
        /// </summary>
        public ComboBoxCollectionChangedType ActionType
        {
            get { return actionType; }
        }
        #endregion

        /// <summary>
        /// Constructor for the event args with both the new and the old item
        /// </summary>
        /// <param name="actionType">Action that the combo box is taking. Add, Edit, Delete</param>
        /// <param name="newItem">New item</param>
        /// <param name="oldItem">Old item</param>
        public ComboBoxCollectionChangedEventArgs(ComboBoxCollectionChangedType actionType, ComboBoxRowItem newItem, ComboBoxRowItem oldItem)
        {
            // OldItem is only set by this overload; the shown collection passes it only for
            // ItemEdited, carrying a copy built from the value before the rename.
            this.newItem = newItem;
            this.oldItem = oldItem;
            this.actionType = actionType;
        }

        /// <summary>
        /// Constructor for the allowable event args. Old item is null in this case
        /// </summary>
        /// <param name="actionType">Action that the combo box is taking. Add, Edit, Delete</param>
        /// <param name="newItem">New item that is changing</param>
        public ComboBoxCollectionChangedEventArgs(ComboBoxCollectionChangedType actionType, ComboBoxRowItem newItem)
        {
            // Used for ItemAdded and ItemDeleted, where there is no previous item. For
            // ItemDeleted, NewItem holds the item that was removed.
            this.newItem = newItem;
            // Stays null here, so handlers must check OldItem before using it unless ActionType is
            // ItemEdited.
            oldItem = null;
            this.actionType = actionType;
        }
    }
}
