using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using Cysalix.Data.Database;
using Cysalix.DataExchange.Core;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssetRegister.DataExchange;
using MyData.Components.Component;
using MyData.Components.Contact;
using MyData.Components.Services;
using MyData.Data;
using MyData.Metadata;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace MyData.Components.MDList.DataExchange
{
    /// <summary>
    /// The implementation of the data provider interface for the ML component
    /// </summary>
    public class DataProvider : IDataProvider
    {
        /// <summary>
        /// Category identifier value that indicates an invalid identifier
        /// </summary>
        private const string INVALID_CATEGORY_IDENTIFIER = null;
        /// <summary>
        /// The service for asset register
        /// </summary>
        private readonly IAssetRegisterService assetRegisterService;

        /// <summary>
        /// The repository for assembly components data.
        /// </summary>
        private readonly DatabaseRepository repository;

        /// <summary>
        /// Reference to the class that stores the ids.
        /// </summary>
        private readonly ParentIdStore idStore;

        /// <summary>
        /// Reference meta data.
        /// </summary>
        private readonly IMetadata _metadata;

        #region Get Data From Data Source

        
        /// <summary>
        /// Initializes a new instance of the <see cref="DataProvider" /> class.
        /// </summary>
        /// <param name="metadata">The metadata.</param>
        /// <param name="assetRegisterService">The DataExchange service.</param>
        /// <param name="objectFactory">The current object factory.</param>
        public DataProvider(IMetadata metadata, IAssetRegisterService assetRegisterService, IDatabaseService objectFactory)
        {
            // The service is also handed to ParentIdStore, whose field for it is static, so each
            // new DataProvider replaces the service used by every ParentIdStore.
            this.assetRegisterService = assetRegisterService;
            _metadata = metadata;
            repository = new DatabaseRepository(metadata.DataMetadata, objectFactory);
            idStore = new ParentIdStore(objectFactory);
        }

        /// <summary>
        /// Gets or sets the parent category identifier.
        /// </summary>
        /// <remarks>
        /// If the value of the parent category identifier is <c>null</c> all assemblies are returned.
        /// If this value is set all assemblies for the specific parent are returned
        /// </remarks>
        /// <value>
        /// The parent category identifier.
        /// </value>
        public string ParentCategoryIdentifier { get; set; }

        public void SaveToDataStore(DataTable data, DbConnection connection,
            DataColumnSelectorDelegate columnChooser = null)
        {
            // This rewrites the caller's table in place. After the call, the contact columns hold
            // contact IDs instead of names, and those IDs are what gets saved.
            UpdateContactDataToContactId(data);
            repository.Save(data, true, connection);
        }

        public DataTable GetData()
        {
            return GetData(dataColumn => true);
        }

        /// <summary>
        /// Gets the data from data source.
        /// </summary>
        /// <param name="whereClause">The package where clause.</param>
        /// <param name="columnChooser">The columns chooser - delegate.</param>
        /// <returns></returns>
        private DataTable getData(WherePackage whereClause, DataColumnSelectorDelegate columnChooser)
        {
            // The extra columns are added by customize before populateExtraData fills them, so
            // this order is required.
            DataTable dataTable = repository.GetRows(whereClause, columnChooser, null);
            customize(dataTable);
            populateExtraData(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Gets an empty table built from metadata
        /// </summary>
        /// <returns></returns>
        public DataTable GetEmptyTable()
        {
            var dataTable = repository.Metadata.ToDataTable();
            customize(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Get the data from the external data store.
        /// </summary>
        /// <param name="columnChooser">The column chooser.</param>
        /// <returns></returns>
        public DataTable GetData(DataColumnSelectorDelegate columnChooser)
        {
            // With no parent category set, every row is read.
            WherePackage whereClause = WherePackage.AlwaysTrue;
            if (!String.IsNullOrEmpty(ParentCategoryIdentifier))
            {
                // Single quotes are doubled so that the identifier stays inside the SQL string
                // literal. For example, O'Brien becomes 'O''Brien'.
                string clause = String.Format("{0} = '{1}'", DataExchangeFields.PARENT_NAME_FIELD, ParentCategoryIdentifier.Replace("'", "''"));
                whereClause = new WherePackage(clause);
            }
            return getData(whereClause, columnChooser);
        }

        /// <summary>
        /// Customizes the data table.
        /// </summary>
        /// <param name="dataTable">The DataTable to customize.</param>
        private void customize(DataTable dataTable)
        {
            // Metadata-driven column-change handling is switched off for this table. Only
            // dataTable_ColumnChanged reacts to edits.
            repository.Metadata.EnableColumnChanged(dataTable, false);
            foreach (DataColumn col in dataTable.Columns)
            {
                // New rows start with DBNull in every column instead of metadata defaults. The
                // populate and validate methods treat DBNull as "no value".
                col.DefaultValue = DBNull.Value;
            }

            // The handler is attached before the extra columns exist. Later writes to the asset ID
            // or category label columns, including those made by populateExtraData, trigger the
            // reverse lookups.
            dataTable.ColumnChanged += dataTable_ColumnChanged;
            addExtraColumns(dataTable);
        }

        /// <summary>
        /// Adds the extra columns.
        /// </summary>
        /// <param name="dataTable">The data table.</param>
        private void addExtraColumns(DataTable dataTable)
        {
            // Both add methods skip a column that already exists, so customizing the same table
            // twice does not throw on a duplicate column.
            addAssetIdColumn(dataTable);
            addCategoryLabelColumn(dataTable);
        }


       
        /// <summary>
        /// Populates the extra data.
        /// </summary>
        /// <param name="dataTable">The data table.</param>
        private void populateExtraData(DataTable dataTable)
        {
            // The query is lazy. It is evaluated again for each row inside
            // UpdateContactDataToContactName.
            var contactFields = _metadata.DataMetadata.Fields.Where(f => f.IsContactField);

            foreach (DataRow row in dataTable.Rows)
            {
                // Asset IDs are resolved in the table named by the row's parent name, so this
                // needs the stored parent name and parent ID as read.
                populateAssetId(row[DataExchangeFields.PARENT_ID_FIELD], row);
                // Writing the label fires dataTable_ColumnChanged, which may rewrite the parent
                // name and parent ID from the label and asset ID just set.
                populateCategoryLabel(row[DataExchangeFields.PARENT_NAME_FIELD], row);
                // After this, contact columns hold display names. SaveToDataStore turns them back
                // into IDs.
                UpdateContactDataToContactName(row, contactFields);
            }
        }

        /// <summary>
        /// Adds the extra column that holds the parent asset id to the DataTable.
        /// It is used in the DataView and is validated by <see cref="validateAssetIdColumn"/> in data exchange.
        /// </summary>
        /// <param name="dataTable">The data table.</param>
        private void addAssetIdColumn(DataTable dataTable)
        {
            if (dataTable.Columns.Contains("assetID"))
            {
                return;
            }

            DataColumn assetIdColumn = dataTable.Columns.Add();
            assetIdColumn.ColumnName = "assetID";
            assetIdColumn.Caption = "Parent Asset Id";
            assetIdColumn.ReadOnly = false;
            assetIdColumn.DataType = typeof (String);
            // IsDB false marks the column as not stored in the component table. It is derived from
            // the parent ID and parent name.
            assetIdColumn.ExtendedProperties["IsDB"] = false;
            assetIdColumn.ExtendedProperties["IsInternal"] = false;
            // The validator runs during data exchange, in addition to the lookup done when the
            // value changes.
            assetIdColumn.ExtendedProperties["ValidationRule"] = new RowValidationDelegate(validateAssetIdColumn);            
        }

        /// <summary>
        /// Adds the category label column.
        /// </summary>
        /// <param name="dataTable">The data table.</param>
        private void addCategoryLabelColumn(DataTable dataTable)
        {
            if (dataTable.Columns.Contains("parentLabel"))
            {
                return;
            }

            DataColumn assetCategoryLabelColumn = dataTable.Columns.Add();
            assetCategoryLabelColumn.ColumnName = "parentLabel";
            assetCategoryLabelColumn.Caption = "Parent Asset Category";
            assetCategoryLabelColumn.ReadOnly = false;
            assetCategoryLabelColumn.DataType = typeof(String);
            assetCategoryLabelColumn.ExtendedProperties["IsDB"] = false;
            assetCategoryLabelColumn.ExtendedProperties["IsInternal"] = false;
            assetCategoryLabelColumn.ExtendedProperties["ValidationRule"] = new RowValidationDelegate(validateCategoryLabelColumn);
        }

        /// <summary>
        /// Handles the ColumnChanged event of the dataTable control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Data.DataColumnChangeEventArgs"/> instance containing the event data.</param>
        private void dataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {            
            // Both checks run independently, so one change event can only match one of the two
            // column names.
            if (e.Column.ColumnName == DataExchangeFields.ASSET_ID_FIELD)
            {
                // ProposedValue is used because the row does not yet hold the new value while the
                // event is raised.
                assetIdColumnChanged(e.ProposedValue, e.Row);
            }
            if (e.Column.ColumnName == DataExchangeFields.PARENT_LABEL_FIELD)
            {
                categoryLabelColumnChanged(e.ProposedValue, e.Row);
            }
        }

        /// <summary>
        /// Populates the parent name and parent id based upon the <paramref name="newValue"/> from the category label column.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        /// <param name="row">The row.</param>
        private void categoryLabelColumnChanged(object newValue, DataRow row)
        {
            // The parent name must be set first, because populateUniqueId looks the asset up in
            // the table that the parent name names.
            populateParentName(newValue, row);
            // The asset ID already in the row is resolved again against the new category's table.
            populateUniqueId(row[DataExchangeFields.ASSET_ID_FIELD], row);
        }

        /// <summary>
        /// Populates the parent id based upon the <paramref name="newValue"/> from the asset id column.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        /// <param name="row">The row.</param>
        private void assetIdColumnChanged(object newValue, DataRow row)
        {
            populateUniqueId(newValue, row);
        }

        

        /// <summary>
        /// Populates the unique identifier.
        /// </summary>
        /// <param name="assetIdValue">The id of the asset.</param>
        /// <param name="row">The row.</param>
        private void populateUniqueId(object assetIdValue, DataRow row)
        {
            string parentName = row[DataExchangeFields.PARENT_NAME_FIELD].ToString();
            object uniqueId;

            // A missing asset ID leaves the stored parent ID unchanged instead of clearing it.
            if (assetIdValue == null || assetIdValue == DBNull.Value)
            {
                uniqueId = null;
            }
            else
            {
                uniqueId = idStore.GetUniqueId(parentName, assetIdValue.ToString());
            }
            
            // An unresolved asset ID also keeps the previous parent ID. Only a successful lookup
            // overwrites it. validateAssetIdColumn reports the failure.
            if (uniqueId != null)
            {
                row[DataExchangeFields.PARENT_ID_FIELD] = uniqueId;
            }
        }

        /// <summary>
        /// Populates the asset id.
        /// </summary>
        /// <param name="uniqueIdValue">The unique id of the asset.</param>
        /// <param name="row">The row.</param>
        private void populateAssetId(object uniqueIdValue, DataRow row)
        {
            string parentName = row[DataExchangeFields.PARENT_NAME_FIELD].ToString();
            object assetId;
            if (uniqueIdValue == null || uniqueIdValue == DBNull.Value)
            {
                assetId = null;
            }
            else
            {
                // GetAssetId returns null for IDs below 1, so a stored 0 shows as an empty asset
                // ID.
                assetId = idStore.GetAssetId(parentName, Convert.ToInt32(uniqueIdValue));
            }

            // DBNull rather than null is written, so the cell reads as empty to the IsEmpty checks
            // and to populateUniqueId.
            if (assetId == null)
            {
                assetId = DBNull.Value;
            }

            row[DataExchangeFields.ASSET_ID_FIELD] = assetId;
        }

        /// <summary>
        /// Populates the category label.
        /// </summary>
        /// <param name="parentIdentifier">The parent identifier.</param>
        /// <param name="row">The row.</param>
        private void populateCategoryLabel(object parentIdentifier, DataRow row)
        {
            object categoryLabel;
            if (parentIdentifier == null || parentIdentifier == DBNull.Value)
            {
                categoryLabel = null;
            }
            else
            {
                string categoryIdentifier = parentIdentifier.ToString();
                // Whatever the service returns is written straight into the label cell. If nothing
                // is found, the label is set to DBNull.
                categoryLabel = assetRegisterService.GetAssetCategoryByIdentifier(categoryIdentifier);
            }

            if (categoryLabel == null)
            {
                categoryLabel = DBNull.Value;
            }
            row[DataExchangeFields.PARENT_LABEL_FIELD] = categoryLabel;
        }

        /// <summary>
        /// Populates the parent name.
        /// </summary>
        /// <param name="categoryLabel">The category label.</param>
        /// <param name="row">The row.</param>
        private void populateParentName(object categoryLabel, DataRow row)
        {
            if (categoryLabel == null || categoryLabel == DBNull.Value)
            {
                return;
            }
            // An unknown label leaves the previous parent name in place.
            // validateCategoryLabelColumn reports it.
            object categoryTableName = getCategoryTableName(categoryLabel.ToString());
            if (categoryTableName != null)
            {
                row[DataExchangeFields.PARENT_NAME_FIELD] = categoryTableName;
            }
        }

        /// <summary>
        /// Validates the asset id column.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="assetIdColumn">The asset id column.</param>
        /// <param name="results">The results.</param>
        private void validateAssetIdColumn(IRow row, IColumn assetIdColumn, ValidationResults results)
        {
            if (assetIdColumn.IsEmpty(row[assetIdColumn]))
            {
                string message = String.Format("Asset ID can not be empty.");
                ValidationResult result = new ValidationResult(message, row, assetIdColumn.FieldName, string.Empty, null);
                results.AddResult(result);
                // An empty value returns early so that only one message is added per cell.
                return;
            }

            // The asset ID can only be checked once the row has a parent name, because IDs are
            // unique only within their category table.
            IColumn parentNameColumn = row.Owner[DataExchangeFields.PARENT_NAME_FIELD];
            string assetId = row.GetValue<String>(assetIdColumn);
            object categoryIdentifier = row.GetValue(parentNameColumn);

            // A lookup failure of any kind, including a database error, is reported as a
            // nonexistent asset.
            if (parentNameColumn.IsEmpty(categoryIdentifier) || idStore.GetUniqueId(categoryIdentifier.ToString(), assetId) == null)
            {
                string message = String.Format("Asset ID is invalid. Check that the asset exist.");
                ValidationResult result = new ValidationResult(message, row, assetIdColumn.FieldName, string.Empty, null);
                results.AddResult(result);
            }

        }

        /// <summary>
        /// Validates the category label.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="categoryLabelColumn">The category label column.</param>
        /// <param name="results">The results.</param>
        private void validateCategoryLabelColumn(IRow row, IColumn categoryLabelColumn, ValidationResults results)
        {
            if (categoryLabelColumn.IsEmpty(row[categoryLabelColumn]))
            {
                string message = String.Format("Asset category can not be empty.");
                ValidationResult result = new ValidationResult(message, row, categoryLabelColumn.FieldName, string.Empty, null);
                results.AddResult(result);
                return;
            }

            string categoryLabel = row.GetValue<String>(categoryLabelColumn);
            // Labels are matched by the asset register service. An unmatched label yields no table
            // name and is reported as invalid.
            if (getCategoryTableName(categoryLabel) == null)
            {
                string message = String.Format("Asset category is invalid. Please check spelling.");
                ValidationResult result = new ValidationResult(message, row, categoryLabelColumn.FieldName, string.Empty, null);
                results.AddResult(result);                
            }
        }

        /// <summary>
        /// Gets the name of the category table.
        /// </summary>
        /// <param name="categoryLabel">The display name.</param>
        /// <returns></returns>
        private string getCategoryTableName(string categoryLabel)
        {
            IAssetCategoryMetadata assetCategoryMetadata = assetRegisterService.GetAssetCategoryByLabel(categoryLabel);
            if (assetCategoryMetadata != null)
            {
                return assetCategoryMetadata.DataMetadata.TableName;
            }
            return null;
        }

        /// <summary>
        /// Replaces the contact names in the contact fields by the contact ids.
        /// </summary>
        /// <param name="data"></param>
        private void UpdateContactDataToContactId(DataTable data)
        {
            var contactFields = _metadata.DataMetadata.Fields.Where(f => f.IsContactField);
            foreach (var field in contactFields)
            {
                foreach (DataRow row in data.Rows)
                {
                    var contactName = row[field.RefName];
                    // Empty names are skipped and keep their value, so they are saved as they are.
                    if (contactName == null || contactName == DBNull.Value || string.IsNullOrEmpty(contactName.ToString()))
                        continue;

                    // Names are resolved by exact lookup through the contact locator. If several
                    // contacts share a name, the locator decides which one is returned.
                    var contact = MyDataContactLocator.Instance.FindRecordByContactName(contactName.ToString());
                    if (contact != null)
                    {
                        row[field.RefName] = contact.EntryID;
                    }
                    else
                    {
                        // An unknown name is cleared rather than saved as text, so contact columns
                        // only ever receive an ID or DBNull.
                        row[field.RefName] = DBNull.Value;
                    }
                }
            }
        }

        /// <summary>
        /// This is the reverse of UpdateContactDataToContactId for one row. An ID with no matching
        /// contact becomes an empty string, so the link is lost if the row is saved again.
        /// </summary>
        private void UpdateContactDataToContactName(DataRow row, IEnumerable<IFieldItem> contactFields)
        {
            foreach (var field in contactFields)
            {
                var contactId = row[field.RefName];
                if (contactId == null || contactId == DBNull.Value || string.IsNullOrEmpty(contactId.ToString()))
                    continue;

                // Each non-empty contact cell triggers one locator lookup. Nothing is cached here.
                var contact = MyDataContactLocator.Instance.FindRecordById(contactId.ToString());
                if (contact != null)
                {
                    row[field.RefName] = contact.FullName;
                }
                else
                {
                    row[field.RefName] = string.Empty;
                }
            }
        }

        #endregion
    }
}

namespace MyData.Components
{
    #region Cache And Asset ID Id methods

    /// <summary>
    /// Used as a cache for the IDs. It stores both the Unique ID and the Asset ID thus lessening DB calls.
    /// This class also handles the IDs in Database when necessary
    /// </summary>
    public class ParentIdStore
    {
        /// <summary>
        /// The service that allows communication with the database.
        /// </summary>
        private static IDatabaseService IDatabaseService;

        /// <summary>
        /// The dictionary containing the unique id's under varying categories
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, int>> uniqueIdDictionary = new Dictionary<string, Dictionary<string, int>>();

        /// <summary>
        /// The dictionary containing the asset id's under varying categories
        /// </summary>
        private readonly Dictionary<string, Dictionary<int, string>> assetIdDictionary = new Dictionary<string, Dictionary<int, string>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ParentIdStore"/> class.
        /// </summary>
        /// <param name="databaseService">The database service.</param>
        public ParentIdStore(IDatabaseService databaseService)
        {
            // The field is static, so this assignment changes the service for all existing
            // ParentIdStore instances.
            IDatabaseService = databaseService;
        }

        /// <summary>
        /// Gets the unique ID outside of a parent row.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="assetId">The asset ID.</param>
        /// <returns></returns>
        public object GetUniqueId(string tableName, string assetId)
        {
            // Null or empty input returns null without touching the cache or the database.
            if (string.IsNullOrEmpty(tableName) || string.IsNullOrEmpty(assetId))
            {
                return null;
            }

            // The two directions are cached separately. A hit here does not fill the asset ID
            // cache.
            object uniqueId = getFromCache(tableName, assetId);
            if (uniqueId == null)
            {
                // Only successful lookups are cached. A missing asset is queried again on every
                // call.
                uniqueId = getFromServer(tableName, assetId);
                if (uniqueId != null)
                {
                    // The cast assumes the unique ID column returns an int.
                    addToCache(tableName, assetId, (int)uniqueId);
                }
            }

            return uniqueId;
        }

        /// <summary>
        /// Gets the asset ID inside of a parent row.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="uniqueId">The unique ID.</param>
        /// <returns></returns>
        public object GetAssetId(string tableName, int uniqueId)
        {
            // Unique IDs below 1 are treated as "no parent" and are never queried.
            if (string.IsNullOrEmpty(tableName) || uniqueId < 1)
            {
                return null;
            }

            object assetId = getFromCache(tableName, uniqueId);
            if (assetId == null)
            {
                assetId = getFromServer(tableName, uniqueId);
                if (assetId != null && assetId != DBNull.Value)
                {
                    // The cast assumes the asset ID column returns a string.
                    addToCache(tableName, uniqueId, (string)assetId);
                }
            }

            return assetId;
        }

        /// <summary>
        /// Adds to cache.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="uniqueId">The unique ID.</param>
        /// <param name="assetId">The asset ID.</param>
        private void addToCache(string tableName, int uniqueId, string assetId)
        {
            // The cache is keyed first by table name and then by ID, because the same ID can occur
            // in different category tables.
            if (!assetIdDictionary.ContainsKey(tableName))
            {
                assetIdDictionary.Add(tableName, new Dictionary<int, string>());
            }

            if (!assetIdDictionary[tableName].ContainsKey(uniqueId))
            {
                // Setting the value afterwards makes the last value written win for a key that is
                // already present.
                assetIdDictionary[tableName].Add(uniqueId, string.Empty);
            }

            assetIdDictionary[tableName][uniqueId] = assetId;
        }

        /// <summary>
        /// Adds to cache.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="assetId">The asset ID.</param>
        /// <param name="uniqueId">The unique ID.</param>
        private void addToCache(string tableName, string assetId, int uniqueId)
        {
            if (!uniqueIdDictionary.ContainsKey(tableName))
            {
                uniqueIdDictionary.Add(tableName, new Dictionary<string, int>());
            }

            if (!uniqueIdDictionary[tableName].ContainsKey(assetId))
            {
                uniqueIdDictionary[tableName].Add(assetId, 0);
            }

            uniqueIdDictionary[tableName][assetId] = uniqueId;
        }

        /// <summary>
        /// Gets from cache.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="assetId">The asset ID.</param>
        /// <returns></returns>
        private object getFromCache(string tableName, string assetId)
        {
            if (!uniqueIdDictionary.ContainsKey(tableName))
            {
                return null;
            }

            if (!uniqueIdDictionary[tableName].ContainsKey(assetId))
            {
                return null;
            }

            return uniqueIdDictionary[tableName][assetId];
        }

        /// <summary>
        /// Gets from cache.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="uniqueId">The unique ID.</param>
        /// <returns></returns>
        private object getFromCache(string tableName, int uniqueId)
        {
            if (!assetIdDictionary.ContainsKey(tableName))
            {
                return null;
            }

            if (!assetIdDictionary[tableName].ContainsKey(uniqueId))
            {
                return null;
            }

            return assetIdDictionary[tableName][uniqueId];
        }

        /// <summary>
        /// Gets from server.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="assetId">The asset ID.</param>
        /// <returns></returns>
        private static object getFromServer(string tableName, string assetId)
        {
            if (!isValidTableName(tableName))
            {
                return null;
            }
            using (DbConnection connection = IDatabaseService.CreateConnection())
            {
                connection.Open();
                using (DbCommand cmd = connection.CreateCommand())
                {
                    try
                    {
                        // The asset ID goes through a parameter. The table and column names are
                        // put into the text, because SQL parameters cannot name tables.
                        cmd.CommandText = string.Format("SELECT {0} FROM {1} WHERE {2} = @assetId", MyData.Data.DataConstants.UNIQUE_ID_FIELD, tableName, MyData.Data.DataConstants.ASSET_ID_FIELD);
                        DbParameter parameter = cmd.CreateParameter();
                        parameter.ParameterName = "@assetId";
                        parameter.Value = assetId;
                        cmd.Parameters.Add(parameter);
                        // ExecuteScalar returns the first column of the first row, so if duplicate
                        // asset IDs exist, the database's row order decides which one is returned.
                        return cmd.ExecuteScalar();
                    }
                    catch (Exception)
                    {
                        // Any failure, such as a missing table or a failed connection, is returned
                        // as null. Callers cannot tell this apart from "not found".
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Gets from server.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="uniqueId">The unique ID.</param>
        /// <returns></returns>
        private static object getFromServer(string tableName, int uniqueId)
        {
            if (!isValidTableName(tableName))
            {
                return null;
            }
            using (DbConnection connection = IDatabaseService.CreateConnection())
            {
                connection.Open();
                using (DbCommand cmd = connection.CreateCommand())
                {
                    try
                    {
                        // The integer is formatted into a quoted literal. The database then
                        // compares it against the unique ID column.
                        cmd.CommandText = string.Format("SELECT {0} FROM {1} WHERE {2} = '{3}'", MyData.Data.DataConstants.ASSET_ID_FIELD, tableName, MyData.Data.DataConstants.UNIQUE_ID_FIELD, uniqueId);
                        return cmd.ExecuteScalar();
                    }
                    catch (Exception)
                    {
                        // As with the asset ID lookup, errors are returned as null, so the asset
                        // ID cell shows as empty.
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Checks that a table name holds only letters, digits, underscores and dots.
        /// </summary>
        private static bool isValidTableName(string tableName)
        {
            return !string.IsNullOrEmpty(tableName) && tableName.All(c => char.IsLetterOrDigit(c) || c == '_' || c == '.');
        }
    }

    #endregion
}
