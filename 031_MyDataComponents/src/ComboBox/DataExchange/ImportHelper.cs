/*
 * Turns each imported row into a combo box item and writes it into the live item collection as the
 * row is read. GetComboBoxItem reads the collection name, parent form name and value columns,
 * finds the collection for that form and collection, and then either replaces a matching value or
 * appends a new one. Every change goes through the collection manager's Update and Reload straight
 * away. The base class reaches that method through the get-delegate map and reaches the two caches
 * through the new and updated object maps, all registered by the Define overrides.
 * SaveImportedObjectsToDataStore later calls Save on each cached item.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Entity;
using Cysalix.DataExchange.Core;
using log4net;

namespace MyData.Components.ComboBox.DataExchange
{
    public class ImportHelper : ImportHelperBase
    {
        #region Properties

        /// <summary>
        /// Casts the base class's container field back to the concrete type that the constructor
        /// requires, so the column descriptors used in GetComboBoxItem are reachable.
        /// </summary>
        private ComboBoxItemDataContainer DataContainer
        {
            get { return (ComboBoxItemDataContainer)dataContainer; }
        }

        #endregion

        private static readonly ILog Logger = LogManager.GetLogger(typeof(ImportHelper));

        /// <summary>
        /// Both caches are keyed by collection, parent form and value. The new-item cache uses
        /// Dictionary.Add, which throws if the same key is seen twice in one import.
        /// </summary>
        private readonly Dictionary<string, IComboBoxRowItem> _updatedComboBoxItems =
            new Dictionary<string, IComboBoxRowItem>();
        private readonly Dictionary<string, IComboBoxRowItem> _newComboBoxItems =
            new Dictionary<string, IComboBoxRowItem>();

        public ImportHelper(ComboBoxItemDataContainer dataContainer, IDomainDescriptorBase domainDescriptor)
            : base(dataContainer, domainDescriptor)
        {
        }

        /// <summary>
        /// Gets the persistence manager associated with this helper.
        /// </summary>
        public override IDisposable GetPersistenceManager()
        {
            // GetComboBoxItem never uses its persistenceManager argument, and each item saves
            // itself through IPersistenceObject.
            return null;
        }

        /// <summary>
        /// Save loaded component data to the data store
        /// </summary>
        public override void SaveImportedObjectsToDataStore(DbConnection connection = null, MappingDetails mappings = null)
        {
            // New items are saved before updated ones. Each cached item must implement
            // IPersistenceObject, or the cast throws and the remaining items are left unsaved.
            foreach (var assetNetworkInfoData in _newComboBoxItems.Values)
            {
                ((IPersistenceObject)assetNetworkInfoData).Save();
            }
            foreach (var assetNetworkInfoData in _updatedComboBoxItems.Values)
            {
                ((IPersistenceObject)assetNetworkInfoData).Save();
            }
        }

        /// <summary>
        /// Defines the delegates used for retrieving imported objects
        /// </summary>
        protected override void DefineGetDelegates()
        {
            getDelegates.Add(typeof(IComboBoxRowItem), GetComboBoxItem);
        }

        /// <summary>
        /// Defines the collections used to track new objects
        /// </summary>
        protected override void DefineNewObjectCache()
        {
            newObjects.Add(typeof(IComboBoxRowItem), _newComboBoxItems);
        }

        /// <summary>
        /// Defines the collections used to track updated objects
        /// </summary>
        protected override void DefineUpdatedObjectCache()
        {
            updatedObjects.Add(typeof(IComboBoxRowItem), _updatedComboBoxItems);
        }

        private IComboBoxRowItem GetComboBoxItem(IRow row, IDisposable persistenceManager)
        {
            // Each column is resolved by name on the row's own owning table, so the lookup uses
            // that table's column object rather than the container's descriptor.
            var collectionNameColumn = row.Owner[DataContainer.ComboBoxItems.collectionNameColumn.ColumnName];
            var collectionName = row[collectionNameColumn].ToString();

            var parentFormNameColumn = row.Owner[DataContainer.ComboBoxItems.parentFormNameColumn.ColumnName];
            var parentFormName = row[parentFormNameColumn].ToString();

            var itemValueColumn = row.Owner[DataContainer.ComboBoxItems.itemValueColumn.ColumnName];
            var itemValue = row[itemValueColumn].ToString();

            // Joins the three values with underscores; for example collection "Colour", form
            // "Asset" and value "Red" give "Colour_Asset_Red".
            var key = GetCollectionKey(collectionName, parentFormName, itemValue);
            if (string.IsNullOrEmpty(key))
            {
                Logger.Debug("ComboBox Item is empty.");
                return null;
            }

            var collectionIdentifier = new ComboBoxCollectionIdentifier(parentFormName, collectionName);
            var currentItems = ComboBoxItemCollectionManager.CollectionManager.GetItemsCollection(collectionIdentifier);

            // The match ignores case under the current culture, so an imported "red" matches an
            // existing "Red".
            var existingItem = currentItems.Items.FirstOrDefault(ri => string.Equals(ri.Value, itemValue, StringComparison.CurrentCultureIgnoreCase));

            if (currentItems.Count > 0 && existingItem != null)
            {
                // Uses the indexer, so a key seen again overwrites the earlier entry instead of
                // throwing as the new-item cache does.
                _updatedComboBoxItems[key] = existingItem;

                // Deleting and re-adding stores the imported spelling: an existing "Red" becomes
                // "red". The cache keeps the item object found before this replacement.
                currentItems.DeleteItem(existingItem.Value);
                currentItems.AddItem(itemValue);

                // Persisting and reloading after each row lets a later row in the same import find
                // this value through GetItemsCollection.
                ComboBoxItemCollectionManager.CollectionManager.Update();
                ComboBoxItemCollectionManager.CollectionManager.Reload();
                return _updatedComboBoxItems[key];
            }

            Logger.Debug(string.Format("Creating ComboBox Item: {0} with Parent Form Name: {1}", collectionName, parentFormName));

            currentItems.AddItem(itemValue);

            ComboBoxItemCollectionManager.CollectionManager.Update();
            ComboBoxItemCollectionManager.CollectionManager.Reload();

            // Builds the row item from the underlying DataRow. Any IRow that is not a Row makes
            // the cast throw.
            var comboBoxRowItem = ComboBoxRowItem.ConvertFrom(collectionIdentifier, ((Row)row).DataRow);

            _newComboBoxItems.Add(key, comboBoxRowItem);

            return comboBoxRowItem;
        }

        /// <summary>
        /// Key used by both caches to recognise the same collection, form and value within one
        /// import.
        /// </summary>
        private static string GetCollectionKey(string collectionName, string parentFormName, string itemValue)
        {
            return collectionName + "_" + parentFormName + "_" + itemValue;
        }
    }
}
