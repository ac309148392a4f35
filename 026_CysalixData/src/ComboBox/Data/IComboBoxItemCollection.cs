using System;
using System.Collections;
using System.Collections.Generic;

using Cysalix.Data.Database;
using Cysalix.Controls.ComboBox.Data;

namespace Cysalix.Data.ComboBox.Data
{
    /// <summary>
    /// One editable drop-down value list, named by CollectionIdentifier, with add, edit and delete
    /// gated by the Allow flags and the Can methods.
    /// </summary>
    public interface IComboBoxItemCollection : IEnumerable
    {
        #region Data Element Properties

        /// <summary>
        /// Gets or sets whether new items are allowed in the collection
        /// </summary>
        bool AllowNew { get; set; }
        /// <summary>
        /// Gets or sets whether items can be deleted from the collection
        /// </summary>
        bool AllowDelete { get; set; }
        /// <summary>
        /// Gets or sets whether items can be edited
        /// </summary>
        bool AllowEdit { get; set; }

        int Count { get; }

        /// <summary>
        /// The longest value the list accepts. Callers can check a new value against it before
        /// adding or editing.
        /// </summary>
        int MaxValueLength { get; }

        /// <summary>
        /// The identifier for this combobox item collection - essentially the information required to recollect the same collection from the database
        /// </summary>
        ComboBoxCollectionIdentifier CollectionIdentifier { get; }

        ComboBoxRowItem this[int index] { get; }

        /// <summary>
        /// Looks up a row by its stored value rather than by position.
        /// </summary>
        ComboBoxRowItem this[string itemValue] { get; }

        ComboBoxRowItem[] Items { get; }

        #endregion

        #region Events
        /// <summary>
        /// Occurs when the collection is refreshed
        /// </summary>
        event EventHandler CollectionRefreshed;

        /// <summary>
        /// Fires for a single add, delete or edit; ComboBoxCollectionChangedType says which.
        /// </summary>
        event ComboBoxCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Lets the list ask its host to reload the asset being edited, for example after a value
        /// it uses has changed.
        /// </summary>
        event EventHandler CurrentAssetRefreshRequired;
        #endregion

        #region Methods
        /// <summary>
        /// CanAdd, CanEdit and CanDelete check an operation without changing the list, so the UI
        /// can test before calling AddItem, EditItem or DeleteItem.
        /// </summary>
        bool CanAdd(string value);
        bool CanEdit(string oldValue, string newValue);
        bool CanDelete(string value);

        /// <summary>
        /// The bool result reports whether the change was accepted.
        /// </summary>
        bool AddItem(string value);

        bool DeleteItem(ComboBoxRowItem row);
        bool DeleteItem(string value);
        void DeleteAll();

        bool EditItem(ComboBoxRowItem row, string newValue);
        bool EditItem(string oldValue, string newValue);

        /// <summary>
        /// Repopulates just the items in the collection.  It does NOT allow it to change to a different collection
        /// </summary>
        void RefreshItems();

        void RefreshCurrentAsset();

        /// <summary>
        /// Pushes pending adds, edits and deletes to the store.
        /// </summary>
        void SaveChanges();
        #endregion
    }
}
