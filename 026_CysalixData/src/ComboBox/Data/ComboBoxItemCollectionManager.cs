using System;
using System.Collections.Concurrent;
using Cysalix.Data.Database;

namespace Cysalix.Data.ComboBox.Data
{
    /// <summary>
    /// Manages the combo box item collections and the data set that holds their items
    /// </summary>
    public class ComboBoxItemCollectionManager : IComboBoxItemCollectionManager
    {
        private readonly ConcurrentDictionary<ComboBoxCollectionIdentifier, IComboBoxItemCollection> comboBoxItemCollectionDictionary;
        /// <summary>
        /// Every collection this manager creates shares the tables of this one data set. Refreshing
        /// or saving affects all of them.
        /// </summary>
        private ComboBoxItemDataSet DataSet { get; set; }
        protected static ICysalixDataTableHelperCreator defaultDataTableHelperCreator = CysalixDataTableHelper.DefaultCreator.Instance;
        /// <summary>
        /// Must be assigned before any ComboBoxItemCollection is built, because the constructor
        /// reads MaxValueLength and the filter from it.
        /// </summary>
        private static IComboBoxItemCollectionManager collectionManager;
        protected readonly ICysalixDataTableHelperCreator dataTableHelperCreator;

        /// <summary>
        /// Gets or sets the collection manager in use
        /// </summary>
        public static IComboBoxItemCollectionManager CollectionManager
        {
            get { return collectionManager; }
            set { collectionManager = value; }
        }
        /// <summary>
        /// Gets the datatable helper creator. This is only used here to avoid having to create dependency
        /// classes that do nothing but contain a static member of this value
        /// </summary>
        public ICysalixDataTableHelperCreator DataTableHelperCreator
        {
            // Returns the dtHelperCreator passed to the constructor, so the data set is built
            // with that creator.
            get { return dataTableHelperCreator; }
        }

        /// <summary>
        /// Primary constructor for the Data collection manager. Helper class names can be
        /// sent here to create new instances of the proper class. 
        /// </summary>
        /// <param name="dtHelperCreator"><see cref="ICysalixDataTableHelperCreator"/></param>
        /// <param name="objectFactory">The class that creates Objects</param>
        public ComboBoxItemCollectionManager(ICysalixDataTableHelperCreator dtHelperCreator,
            IDatabaseService objectFactory)
        {
            this.dataTableHelperCreator = dtHelperCreator;
            this.comboBoxItemCollectionDictionary = new ConcurrentDictionary<ComboBoxCollectionIdentifier, IComboBoxItemCollection>();
            this.initDataSet(objectFactory);
        }

        /// <summary>
        /// Secondary constructor that uses the default objects when creating
        /// </summary>
        /// <param name="objectFactory"><see cref="IDatabaseService"/></param>
        public ComboBoxItemCollectionManager(IDatabaseService objectFactory)
            : this(defaultDataTableHelperCreator, objectFactory)
        {
        }

        private void initDataSet(IDatabaseService objectFactory)
        {
            DataSet = new ComboBoxItemDataSet(DataTableHelperCreator);
            DataSet.InitDataSet(objectFactory);
        }

        /// <summary>
        /// Gets the name of the form column
        /// </summary>
        public string FormName_ColumnName
        {
            get { return DataSet.FormName_ColumnName; }
        }

        /// <summary>
        /// Gets the name of the collection column
        /// </summary>
        public string CollectionName_ColumnName
        {
            get { return DataSet.CollectionName_ColumnName; }
        }

        /// <summary>
        /// Gets the value column name
        /// </summary>
        public string Value_ColumnName
        {
            get { return DataSet.Value_ColumnName; }
        }

        /// <summary>
        /// Gets the default filter string for the collection
        /// </summary>
        /// <param name="collectionIdentifier">Identifier whose data collection is being created</param>
        /// <returns>Filter string to get the correct items</returns>
        public string CreateFilterString(ComboBoxCollectionIdentifier collectionIdentifier)
        {
            return DataSet.CreateFilterString(collectionIdentifier);
        }

        /// <summary>
        /// Returns the maximum length of the value. If it returns 0 then
        /// the maximum value could not be determined. This can be throw by the underlying database if an item larger than the max length is used.
        /// </summary>
        public int MaxValueLength
        {
            // A value of 0 means the limit could not be determined.
            get { return DataSet.MaxValueLength; }
        }

        /// <summary>
        /// The count of all the distinct collection that have been created
        /// </summary>
        public int Count
        {
            get { return comboBoxItemCollectionDictionary.Count; }
        }

        /// <summary>
        /// Updates all the collections. This is called every time a save happens in the datacollection
        /// </summary>
        public void Update()
        {
            DataSet.UpdateDataSet();
        }

        /// <summary>
        /// Clears all the collections and recreate the data
        /// </summary>
        public void Reload()
        {
            DataSet.ReloadDataSet();
        }

        /// <summary>
        /// Clears all the collections and recreate the data
        /// </summary>
        public void Reload(ComboBoxCollectionIdentifier collectionIdentifier)
        {
            // Collections that are not from the database are left untouched by the per-identifier
            // Reload and Refresh.
            if (collectionIdentifier.IsDatabaseSource)
            {
                DataSet.ReloadDataSet(collectionIdentifier);
            }
        }

        /// <summary>
        /// Refresh all the datasets
        /// </summary>
        public void Refresh()
        {
            DataSet.FillDataSet();
        }

        /// <summary>
        /// Refresh the datasets that match the identifier
        /// </summary>
        public void Refresh(ComboBoxCollectionIdentifier collectionIdentifier)
        {
            if (collectionIdentifier.IsDatabaseSource)
            {
                DataSet.FillDataSet(collectionIdentifier);
            }
        }

        /// <summary>
        /// Create the <see cref="IComboBoxItemCollection"/> that can be assigned to the <see cref="IComboBox"/> items. 
        /// Uses the creator defined in <see cref="ComboBoxItemCollection.DefaultCreator"/>
        /// </summary>
        /// <param name="collectionIdentifier">The identifier that contains the key values need to create the data source.</param>
        /// <returns><see cref="IComboBoxItemCollection"/> with the filled data from the virtual database.</returns>
        public IComboBoxItemCollection GetItemsCollection(ComboBoxCollectionIdentifier collectionIdentifier)
        {
            return GetItemsCollection(collectionIdentifier, ComboBoxItemCollection.DefaultCreator.Instance);
        }

        /// <summary>
        /// Create the <see cref="IComboBoxItemCollection" /> that can be assigned to the <see cref="IComboBox" /> items.
        /// </summary>
        /// <param name="collectionIdentifier">The identifier that contains the key values need to create the data source.</param>
        /// <param name="creator">The creator that will create the <see cref="IComboBoxItemCollection" />.</param>
        /// <returns>
        /// <see cref="IComboBoxItemCollection" /> with the filled data from the virtual database.
        /// </returns>
        public IComboBoxItemCollection GetItemsCollection(ComboBoxCollectionIdentifier collectionIdentifier,
            IComboBoxItemCollectionCreator creator)
        {
            IComboBoxItemCollection returnVal;
            // Each identifier gets one shared collection. Controls that ask for the same
            // identifier receive the same instance and its events.
            bool keyExists = comboBoxItemCollectionDictionary.TryGetValue(collectionIdentifier, out returnVal);
                
            if (!keyExists)
            {
                IComboBoxItemTable dataTable;
                // Non-database identifiers draw from the non-editable table, and database ones
                // from the editable table.
                if (collectionIdentifier.IsDatabaseSource == false)
                {
                    dataTable = DataSet.NonEditableComboBoxItems;
                }
                else
                {
                    dataTable = DataSet.EditableComboBoxItems;
                }

                // Under a race, two callers can each create a collection. TryAdd keeps the first
                // one, but the losing caller still returns its own unstored instance.
                returnVal = creator.CreateCollection(collectionIdentifier, dataTable);

                // Keyed by the identifier the creator reports, so a creator that returns a
                // different identifier leaves the requested key unstored.
                comboBoxItemCollectionDictionary.TryAdd(returnVal.CollectionIdentifier, returnVal);
            }
            return returnVal;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            return String.Format("{0}:" + Environment.NewLine +
                                 "Collection Count = {1}" + Environment.NewLine, GetType().Name, Count);
        }
    }
}
