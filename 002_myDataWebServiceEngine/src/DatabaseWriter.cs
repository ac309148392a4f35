/*
 * Writes changes from web service calls into asset category tables and into related attachment and
 * spatial tables. Batch update and dispose first check each requested internal id against the
 * database and the input rules. They then load only the rows that passed and change them one by
 * one inside a single TransactionScope. The rows are saved through a data table helper, the table
 * timestamp is refreshed, and audit records are committed through an XPO UnitOfWork on the same
 * connection. Per-record problems come back as response messages, while insert, key photo,
 * attachment and spatial methods throw on bad input.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Transactions;
using System.Xml.Schema;
using DevExpress.Xpo;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using myDataWebService.Data;
using myDataWebService.Data.AssetRegisterContracts;
using myDataWebService.Data.Exceptions;
using myDataWebService.Data.FaultContracts;
using myDataWebService.Engine.SelviLia;
using myDataWebService.Engine.SelviLia.Metadata;

using myDataWebService.Audit;
using MyData.Components.Attachments.Data;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data;
using MyData.Components.Services.WriteOffAsset;
using MyData.Components.ValuationPeriod;
using MyData.Components.Services;
using MyData.Data;
using MyData.Metadata;
using MyData.MyWork;
using MyData.Util;
using log4net;
using Cysalix.Data.Database;
using myDataWebService.Data.Parameter_ReturnValueContracts;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.ValuationPeriod.Data;
using myDataWebService.Engine.Helpers;
using Action = myDataWebService.Audit.Action;


namespace myDataWebService.Engine
{
    /// <summary>
    /// Performs dispose and update.
    /// </summary>
    public class DatabaseWriter : IDatabaseWriter
    {
        /// <summary>
        /// The logger.
        /// </summary>
        static readonly ILog Log = LogManager.GetLogger(typeof(DatabaseWriter));



        /// <summary>
        /// Resolves a table name to its category wrapper and its web schema. A null wrapper means
        /// the category is not enabled, and each public method turns that into either an error
        /// response or an exception.
        /// </summary>
        private readonly IMetadataService _metadataService;
        /// <summary>
        /// Supplies every connection and is passed on to the helpers, the asset manager and the
        /// data loads. All reads and writes of one call therefore go through this one service.
        /// </summary>
        private readonly IDatabaseService _databaseService;


        /// <summary>
        /// Both services are stored as given with no null check. A null service only fails at the
        /// first call that uses it.
        /// </summary>
        public DatabaseWriter(IMetadataService metadataService, IDatabaseService databaseService)
        {
            _metadataService = metadataService;
            _databaseService = databaseService;

        }

        /// <summary>
        /// Holds the UpdateData information.
        /// </summary>
        public class UpdateData
        {
            /// <summary>
            /// Fixed at construction. It is the key under which Update groups its responses, so two
            /// UpdateData objects with the same id in one batch make the dictionary build in Update
            /// throw.
            /// </summary>
            private readonly int internalId;


            /// <summary>
            /// Initializes a new instance of the <see cref="UpdateData"/> class.
            /// </summary>
            /// <param name="internalId">Associated internal id.</param>
            public UpdateData(int internalId)
                : this(internalId, null)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="UpdateData"/> class.
            /// </summary>
            /// <param name="internalId">The internal id to update.</param>
            /// <param name="data">The corresponding data.</param>
            public UpdateData(int internalId, Dictionary<string, object> data)
            {
                this.internalId = internalId;
                // Data may be null, as the single-argument constructor passes it.
                // GetUpdateableData and buildValidUpdateResponses both enumerate Data in a
                // foreach, so a null value throws a NullReferenceException there.
                Data = data;
            }

            /// <summary>
            /// Gets the internal id.
            /// </summary>
            public int InternalId
            {
                get { return internalId; }
            }

            /// <summary>
            /// Gets or sets the update data which is a mapping of data column name and values.
            /// </summary>
            public Dictionary<string, object> Data { get; set; }

            /// <summary>
            /// Gets the updateable data which excludes read only and missing fields.
            /// </summary>
            /// <param name="schema">The schema which will be used to checks whether fields are read only or missing.</param>
            /// <returns>Updateable data.</returns>
            public Dictionary<string, object> GetUpdateableData(IWebSchema schema)
            {
                // A new dictionary is built rather than filtering Data in place. The caller's
                // mapping keeps the read-only and unknown fields it was given.
                var validData = new Dictionary<string, object>();
                foreach (KeyValuePair<string, object> item in Data)
                {
                    // A key that is already present throws instead of being overwritten, so one
                    // field is never written twice for the same record. The exception aborts the
                    // Update call that asked for the data.
                    if (validData.ContainsKey(item.Key))
                    {
                        string msg =
                            string.Format(
                                "Field {0} is already in the dictionary, value: {1} for internal id {2}",
                                item.Key,
                                item.Value,
                                InternalId);
                        Log.ErrorFormat("BD1EAB66-FDD3-4277-96EA-9DBCC2553C21: {0} ", msg);
                        throw new Exception(msg);
                    }

                    // Fields unknown to the web schema, or marked read only, are dropped with a
                    // warning instead of failing the record. For example, Data {Name, Cost} with
                    // Cost read only returns only {Name}.
                    FieldSchemaContract fieldSchema = schema.GetField(item.Key);
                    if (fieldSchema == null || fieldSchema.ReadOnly)
                    {
                        string reason = fieldSchema == null ? "it does not exist." : "it is read only.";
                        Log.WarnFormat("{0} can not be updated, because {1}", item.Key, reason);
                        continue;
                    }

                    // Add data which passed the edit validation
                    validData.Add(item.Key, item.Value);
                }

                // The result may be empty when every field was dropped. Update then still
                // validates the row and writes an audit record for it.
                return validData;
            }
        }

        #region IDatabaseWriter Members

        /// <summary>
        /// Updates the record in the black register specified by the internal Id.
        /// </summary>
        /// <param name="username">The user name of the executing user.</param>
        /// <param name="tableName">The black register the record is located.</param>
        /// <param name="updateData">The data which holds the internal id of the record to update and the data to modify.</param>
        /// <returns>A response which holds the result of the update process.</returns>
        public ResponseDetailsContract Update(string username, string tableName, UpdateData updateData)
        {
            // Wraps the record in a one-element batch and picks its response by internal id. A
            // null updateData throws a NullReferenceException at this log call, before any
            // metadata or database work.
            Log.DebugFormat("Start updating record with id '{0}'.", updateData.InternalId);
            return Update(username, tableName, new[] { updateData })[updateData.InternalId];
        }

        /// <summary>
        /// Updates the given data in the specified black register.
        /// </summary>
        /// <param name="username">The user name of the executing user.</param>
        /// <param name="tableName">The name of the black register.</param>
        /// <param name="updateData">The data which holds the internal id of the records to update and the corresponding data.</param>
        /// <returns>A dictionary which holds for each internal id the internal id as key and the update responses which were performed.</returns>
        /// <exception cref="ArgumentNullException">Thrown if updateData is null.</exception>
        public Dictionary<int, ResponseDetailsContract> Update(string username, string tableName, IEnumerable<UpdateData> updateData)
        {
            // Count() enumerates the sequence once just for logging, and it is enumerated again
            // below. A null sequence throws ArgumentNullException here.
            Log.DebugFormat("Start updating {0} records.", updateData.Count());
            // A null wrapper, or a wrapper without data metadata, gives every non-null item the
            // same "No category found" error. Neither case throws or writes to the database.
            IXmlBasedMetadata categoryMetadata = _metadataService.GetWrapper(tableName);
            if (categoryMetadata != null)
            {
                if (categoryMetadata.GetAssetCategoryMetadata.DataMetadata == null)
                {
                    string msg = string.Format("No category found with name '{0}'", tableName);
                    Log.WarnFormat(msg);
                    return updateData
                        .Where(data => data != null)
                        .ToDictionary(
                            data => data.InternalId,
                            data => new ResponseDetailsContract(new[] {new ResponseErrorContract(msg, string.Empty)}));
                }

                // The web schema decides which fields are editable. It is used twice: first to
                // report rejected fields per record, then to strip them from the data before the
                // row is written.
                IWebSchema webSchema = _metadataService.GetWebSchema(tableName);

                // Null items are dropped and the rest are keyed by internal id. ToDictionary
                // throws ArgumentException if two items share an id, and this happens before
                // anything is written.
                Dictionary<int, UpdateData> updateDataMap = updateData
                    .Where(data => data != null)
                    .ToDictionary(data => data.InternalId, data => data);

                // An id starts with an empty response if it exists in the table and with an error
                // if it does not. A request that names any missing or read-only field also gets an
                // error added to its response.
                Dictionary<int, ResponseDetailsContract> responses = buildValidUpdateResponses(
                    tableName,
                    updateDataMap,
                    _databaseService,
                    webSchema);

                // Only records whose response still reports IsValid are loaded and changed. The
                // others are returned with the errors already collected and are never touched.
                IEnumerable<int> validInternalIds = responses.Where(pair => pair.Value.IsValid).Select(pair => pair.Key);

                // When no record passes, the responses are returned before any asset manager,
                // valuation token, connection or transaction is created.
                if (validInternalIds.Count() == 0)
                    return responses;

                // The asset manager is loaded here and used after the row save to update the
                // timestamp for this category's table on the same connection.
                var assetManager = new AssetManager(_databaseService);
                assetManager.LoadTable();
                // Finds the valuation period for the current financial year start date and creates
                // a token for it with this category's metadata. The finally block below disposes
                // the token whether the write succeeds or throws.
                MyData.Components.ValuationPeriod.Data.ValuationPeriodDataSet.ValuationPeriodsRow currentPeriod = ValuationPeriodManager.Instance.GetValuationPeriod(FinancialYearHelper.Instance.CurrentStartDate);
                var token = ValuationPeriodManager.Instance.CreateTokenWithData(currentPeriod, new[] { categoryMetadata.GetAssetCategoryMetadata });
                try
                {
                    // Only rows for the valid ids are loaded, and the load happens before the
                    // TransactionScope opens. An id that passed the existence check but returns no
                    // row here is never visited by the loop, so its response stays as it was.
                    using (DataTable dataT = categoryMetadata.GetData(_databaseService, validInternalIds))
                    {
                        // update each record
                        using (var txScope = new TransactionScope())
                        using (DbConnection connection = _databaseService.CreateConnection())
                        using (var helper = new MDDataTableHelper(dataT, selectPersistentDataColumn, _databaseService))
                        using (var unitOfWork = new UnitOfWork())
                        {
                            try
                            {
                                // The connection is opened inside the TransactionScope and the
                                // unit of work is bound to it. The row save, archive, timestamp
                                // and audit commit all run on this connection and are undone
                                // together if Complete is not reached.
                                connection.Open();
                                unitOfWork.Connection = connection;
                                foreach (DataRow dataRow in dataT.Rows)
                                {
                                    // Rows are matched back to requests by internal id. Every
                                    // loaded row has an entry in responses and in updateDataMap,
                                    // because GetData was given only ids taken from them.
                                    int internalId = ADOExtensions.GetInternalId(dataRow);

                                    // A disposed record is refused on its own. It gets an error,
                                    // its row is left unchanged, and the loop moves on while the
                                    // other records in the batch are still updated.
                                    if (ADOExtensions.IsDisposed(dataRow))
                                    {
                                        responses[internalId].Add(new ResponseErrorContract("Record is disposed.", string.Empty));
                                        continue;
                                    }

                                    if (responses[internalId].IsValid)
                                    {
                                        // GetUpdateableData drops missing and read-only fields
                                        // again, so only editable columns reach the row.
                                        // UpdateData returns the field changes that the audit
                                        // trail records.
                                        Dictionary<string, object> validData = updateDataMap[internalId].GetUpdateableData(webSchema);

                                        // Update the record in the data base
                                        IEnumerable<ADOExtensions.FieldChangedData> fieldChangedData =
                                            dataRow.UpdateData(validData);

                                        Log.Debug("Validating updated data.");
                                        // Runs all category validations on the changed row.
                                        // Failing columns are marked with column errors, which
                                        // GetColumnsInError then lists.
                                        categoryMetadata.GetAssetCategoryMetadata.DataMetadata.ApplyAllValidations(dataRow);
                                        DataColumn[] invalidColumns = dataRow.GetColumnsInError();

                                        // Rollback the update if validation failed
                                        if (invalidColumns.Length != 0)
                                        {
                                            // The message lists every failing column with its
                                            // error text. RejectChanges then restores the row to
                                            // its loaded values, so this record does not change in
                                            // the save below while the other records still go
                                            // through.
                                            string errorMsg = getResponseMsg(dataRow);
                                            Log.DebugFormat(
                                                "Updating record with ID '{0}' caused validation error. Details: {1}",
                                                internalId,
                                                errorMsg);
                                            Log.Debug("Rolling back changes");
                                            dataRow.RejectChanges();
                                            Log.DebugFormat("Update for record with ID '{0}' skipped.", internalId);
                                            responses[internalId].Add(new ResponseErrorContract(
                                                errorMsg,
                                                string.Empty));
                                        }
                                        else
                                        {
                                            // Only rows that pass validation get an audit record.
                                            // It is created inside the unit of work and is stored
                                            // only when CommitChanges runs after the table save.
                                            Log.Debug("Updated data passed all data validation checks.");

                                            // Create the audit
                                            createAuditTrail(
                                                username,
                                                tableName,
                                                internalId,
                                                ActionType.Update,
                                                fieldChangedData,
                                                unitOfWork);
                                        }
                                    }
                                    
                                }

                                Log.Debug("Saving changes to database.");
                                // All accepted row changes are written in one call after the loop.
                                // A failure here, or in any later step, throws before Complete,
                                // and the whole batch, audits included, rolls back.
                                helper.UpdateDataTable(connection);

                                Log.Debug("Creating archive for new record into database.");
                                // The archive is created from the same data table after the save
                                // and on the same connection, so it belongs to the same
                                // transaction as the row changes.
                                dataT.CreateArchive(categoryMetadata.GetAssetCategoryMetadata, _databaseService, connection);

                                assetManager.UpdateTimestamp(dataT.TableName, connection);
                                // CommitChanges stores the audit records queued by
                                // createAuditTrail. Complete must come last, because the scope
                                // commits only if every step before it succeeded.
                                unitOfWork.CommitChanges();
                                txScope.Complete();
                                Log.Debug("Commit to database was successful.");
                            }
                            catch (Exception exception)
                            {
                                // The failure is logged and rethrown, so the caller gets an
                                // exception instead of responses. The scope is disposed without
                                // Complete, and nothing from the batch is kept.
                                Log.Error("Update failed.", exception);
                                throw exception;
                            }
                        }
                    }
                }
                finally
                {
                    // The token is released even when the load, save or commit throws. The null
                    // check covers CreateTokenWithData returning null.
                    if (token != null)
                    {
                        token.Dispose();
                    }
                }

                return responses;
            }
            else
            {
                // Gives the same text as the branch for metadata without data, except that the
                // error contract is built from the message alone.
                string msg = string.Format("No category found with name '{0}'", tableName);
                Log.WarnFormat(msg);
                return updateData
                    .Where(data => data != null)
                    .ToDictionary(
                        data => data.InternalId,
                        data => new ResponseDetailsContract(new[] { new ResponseErrorContract(msg) }));
            }
        }

        /// <summary>
        /// Inserts data to the specified black register. Cascading primary Keys are updated as well.
        /// </summary>
        /// <param name="username">The user name of the executing user.</param>
        /// <param name="tableName">The name of the black register.</param>
        /// <param name="data">The data to insert. Key is the column name and value is the column value.</param>
        /// <returns>The created row.</returns>
        /// <exception cref="CategoryNotFoundException">Thrown if no black register with given name was found.</exception>
        /// <exception cref="CategoryEmptyException">Thrown if no black register name was given.</exception>
        /// <exception cref="InvalidColumnException">Thrown if inserted data caused column errors which violated data validation.</exception>
        /// <exception cref="ArgumentException">
        /// Thrown if user name, tableName is null or if data is null or empty.
        /// </exception>
        public DataRow Insert(string username, string tableName, Dictionary<string, object> data)
        {
            // Guard
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentException("User name can not be empty/null", "username");
            }

            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentException("Table name can not be empty/null", "tableName");
            }

            // The guards run before any metadata lookup, so empty arguments fail with
            // ArgumentException and never reach the database. A null value fails the same way as
            // an empty one.
            if (data == null || data.Count == 0)
            {
                throw new ArgumentException("Data to insert can not be empty/null", "data");
            }

            Log.DebugFormat("Creating a new record in '{0}'.", tableName);
            // Unlike Update, an empty category name throws CategoryEmptyException and an unknown
            // one throws CategoryNotFoundException. Neither comes back as a response.
            var metadata = getValidCategoryMetaData(tableName);
            IDataMetadata dataMetadata = metadata.GetAssetCategoryMetadata.DataMetadata;
            var assetManager = new AssetManager(_databaseService);
            assetManager.LoadTable();
            MyData.Components.ValuationPeriod.Data.ValuationPeriodDataSet.ValuationPeriodsRow currentPeriod = ValuationPeriodManager.Instance.GetValuationPeriod(FinancialYearHelper.Instance.CurrentStartDate);
            var token = ValuationPeriodManager.Instance.CreateTokenWithData(currentPeriod, new[] { metadata.GetAssetCategoryMetadata});
            try
            {
                // Builds a data table from the category metadata. The single new row is added to
                // it, and the save and archive below work on this table.
                using (var dataTable = dataMetadata.ToDataTable())
                {
                    using (var txScope = new TransactionScope())
                    using (DbConnection connection = _databaseService.CreateConnection())
                    using (var dataHelper = new MDDataTableHelper(dataTable, selectPersistentDataColumn, _databaseService))
                    using (var unitOfWork = new UnitOfWork())
                    {
                        connection.Open();
                        unitOfWork.Connection = connection;
                        // Insert row in datatable
                        Log.Debug("Creating new record in memory.");
                        // The supplied dictionary goes to UpdateData without the web schema
                        // filtering that Update applies. The returned changes feed the audit
                        // trail.
                        DataRow dataRow = dataTable.NewRow();

                        IEnumerable<ADOExtensions.FieldChangedData> fieldChangedData = dataRow.UpdateData(data);
                        dataTable.Rows.Add(dataRow);
                        Log.Debug("New record created in memory.");

                        Log.Debug("Validating updated data.");
                        dataMetadata.ApplyAllValidations(dataRow);
                        // Any column error throws InvalidColumnException listing every failing
                        // column. This happens before the save, so nothing reaches the database,
                        // the scope rolls back and the token is still released in finally.
                        guardInvalidColumns(dataRow);
                        Log.Debug("Updated data passed all data validation checks.");

                        // create new record in database
                        Action audit = createAuditTrail(
                            username,
                            tableName,
                            -1,
                            ActionType.Insert,
                            fieldChangedData,
                            unitOfWork);

                        // The audit was created with internal id -1 because the record has no id
                        // yet. The row is saved first, and its id is then read back and copied
                        // into the audit before the unit of work commits.
                        dataHelper.UpdateDataTable(connection, true);

                        Log.Debug("Creating archive for new record into database.");
                        // The archive, timestamp update and audit commit all follow the save on
                        // the same connection and inside the same scope. An exception at any of
                        // them also rolls back the inserted row.
                        dataTable.CreateArchive(metadata.GetAssetCategoryMetadata, _databaseService, connection);

                        Log.Debug("Inserting new record to database.");
                        assetManager.UpdateTimestamp(dataTable.TableName, connection);

                        // GetInternalId reads the id from the saved row. The audit must receive it
                        // before CommitChanges, because that is when the audit is stored.
                        audit.AssetInternalId = ADOExtensions.GetInternalId(dataRow);
                        unitOfWork.CommitChanges();
                        // Returning from inside the using blocks disposes the unit of work, the
                        // helper, the connection and then the scope. The scope commits on disposal
                        // only because Complete was called.
                        txScope.Complete();

                        Log.Debug("New record created successfully.");

                        // Return created row
                        return dataRow;
                    }
                }
            }
            finally
            {
                if (token != null)
                {
                    token.Dispose();
                }
            }
        }

        /// <summary>
        /// Sets a key photo of an asset.
        /// </summary>
        /// <param name="username">The user name of the executing user.</param>
        /// <param name="assetCategory">The asset category.</param>
        /// <param name="internalId">The asset internal unique id.</param>
        /// <param name="keyPhoto">The key photo.</param>
        /// <exception cref="ArgumentException">Thrown if user name, asset category or key photo is null.</exception>
        /// <exception cref="ArgumentException">Thrown if given asset record does not exist.</exception>
        public void SetKeyPhoto(string username, string assetCategory, int internalId, byte[] keyPhoto)
        {
            // Guard
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentException("User name can not be empty/null.", "username");
            }

            if (string.IsNullOrEmpty(assetCategory))
            {
                throw new ArgumentException("AssetCategory can not be empty/null.", "assetCategory");
            }

            // An empty byte array is accepted; only null is rejected.
            if (keyPhoto == null)
            {
                throw new ArgumentException("KeyPhoto can not be null.", "keyPhoto");
            }

            Log.DebugFormat("Set key photo in '{0}' and unique id '{1}'.", assetCategory, internalId);

            // Throws CategoryEmptyException or CategoryNotFoundException for an empty or unknown
            // category, after the argument guards have passed.
            IXmlBasedMetadata categoryMetadata = getValidCategoryMetaData(assetCategory);

            var ids = new List<int> { internalId };
            // No TransactionScope, unit of work, audit trail, archive, timestamp update or
            // valuation token is used here. The photo is written with a single table save.
            using (DbConnection connection = _databaseService.CreateConnection())
            using (DataTable dataT = categoryMetadata.GetData(_databaseService, ids.ToArray()))
            using (
                var helper = new CysalixDataTableHelper(dataT, MyData.Metadata.DataMetadata.IsPersistantColumn, _databaseService))
            {
                connection.Open();
                // Exactly one row must come back for the id. A missing record throws
                // ArgumentException naming internalId before anything is changed.
                if (dataT.Rows.Count != 1)
                {
                    throw new ArgumentException("Asset record not found.", "internalId");
                }

                DataRow dataRow = dataT.Rows[0];
                // BeginEdit and EndEdit wrap the change. The KeyPhoto column is the only one
                // modified before the save.
                dataRow.BeginEdit();
                dataRow["KeyPhoto"] = keyPhoto;
                dataRow.EndEdit();

                // Update the asset
                helper.UpdateDataTable(connection, true);
            }
        }

        /// <summary>
        /// Disposes the specified record.
        /// </summary>
        /// <param name="username">The user name of the executing user.</param>
        /// <param name="tableName">The black register the record is located.</param>
        /// <param name="disposalData">The data which holds the internal id of the record to dispose and the amount to dispose.</param>
        /// <returns>Empty string if the dispose succeeded, otherwise the error message.</returns>
        public string Dispose(string username, string tableName, DisposalDataContract disposalData)
        {
            // Null or invalid input is answered with a message instead of an exception, in line
            // with the string result where an empty string means success.
            if (disposalData == null)
            {
                string message = "Disposal data is null.";
                Log.Warn(message);
                return message;
            }

            if (!disposalData.IsValid())
            {
                string message = "Disposal data is invalid";
                Log.Warn(message);
                return message;
            }

            Log.DebugFormat("Start dispose record with internal id '{0}'.", disposalData.InternalId);
            // Values.ElementAt(0) picks the only response of the one-element batch. Since the
            // single entry was checked to be non-null and valid above, it is this record's result.
            return Dispose(username, tableName, new[] { disposalData }).Values.ElementAt(0);
        }

        private static string validateDiposalData(DataRow dataRow, DisposalDataContract disposalData)
        {
            return string.Empty;
        }

        /// <summary>
        /// Disposes all disposal datas which are located in the given black register.
        /// </summary>
        /// <param name="username">The user name of the executing user.</param>
        /// <param name="tableName">The black register the records are located.</param>
        /// <param name="disposalDatas">The data which holds for each internal id the disposal amount to dispose. If null no data is disposed.</param>
        /// <returns>A dictionary which holds for each internal id the internal id as key and the dispose result: Empty string if the dispose succeeded, otherwise the error message.</returns>
        public Dictionary<int, string> Dispose(string username, string tableName, IEnumerable<DisposalDataContract> disposalDatas)
        {
            // A null disposalDatas throws ArgumentNullException from Count(). The sequence is
            // enumerated again further down.
            Log.DebugFormat("Start disposing {0} records.", disposalDatas.Count());
            IXmlBasedMetadata categoryMetadata = _metadataService.GetWrapper(tableName);
            if (categoryMetadata != null)
            {
                // Both branches for a missing category answer every non-null item with the same
                // message. Null items get no entry, and duplicate ids make ToDictionary throw.
                if (categoryMetadata.GetAssetCategoryMetadata.DataMetadata == null)
                {
                    string msg = string.Format("No category found with name '{0}'", tableName);
                    Log.WarnFormat(msg);
                    return disposalDatas
                        .Where(data => data != null)
                        .ToDictionary(data => data.InternalId, data => msg);
                }

                // Requests are keyed by internal id. A null request gets a negative key, so it
                // still has a response slot without colliding with real ids. For [id 5, null, id
                // 7, null] the keys are 5, -2, 7, -4, because badIndex drops after every item.
                var inputDataMap = new Dictionary<int, DisposalDataContract>();
                int badIndex = -1;
                foreach (DisposalDataContract disposal in disposalDatas)
                {
                    if (disposal == null)
                    {
                        inputDataMap.Add(badIndex, null);
                    }
                    else
                    {
                        // Two requests with the same internal id make Add throw ArgumentException
                        // before any database work.
                        inputDataMap.Add(disposal.InternalId, disposal);
                    }
                    badIndex--;
                }

                // A response is an empty string for success and a message otherwise. Null requests
                // skip the input check, so they keep the existence result for their negative key.
                Dictionary<int, string> responses = buildValidDisposeResponses(tableName, inputDataMap, _databaseService);

                // Only ids whose response is exactly the empty string are loaded and disposed.
                IEnumerable<int> validInternalIds = responses.Where(pair => pair.Value == string.Empty).Select(pair => pair.Key);

                // If no id passes, the responses are returned without creating an asset manager,
                // connection or transaction.
                if (validInternalIds.Count() != 0)
                {
                    var assetManager = new AssetManager(_databaseService);
                    assetManager.LoadTable();
                    // Unlike Update, no valuation period token is taken here. The data load runs
                    // before the TransactionScope is created, so the load is outside the
                    // transaction.
                    using (DataTable dataT = categoryMetadata.GetData(_databaseService, validInternalIds))
                    using (var txScope = new TransactionScope())
                    using (DbConnection connection = _databaseService.CreateConnection())
                    using (var helper = new MDDataTableHelper(dataT, selectPersistentDataColumn, _databaseService))
                    using (var unitOfWork = new UnitOfWork())
                    {
                        try
                        {
                            // The connection opened inside the scope is shared by the write-off,
                            // disposal, row save, timestamp update and audit commit below.
                            connection.Open();
                            unitOfWork.Connection = connection;

                            // update each record
                            foreach (DataRow dataRow in dataT.Rows)
                            {
                                // Dispose the record in the data base
                                int internalId = ADOExtensions.GetInternalId(dataRow);

                                // A record that is already disposed gets an error and is skipped.
                                // It never reaches write-off or disposal.
                                if (ADOExtensions.IsDisposed(dataRow))
                                {
                                    responses[internalId] = "Record already disposed.";
                                    continue;
                                }

                                // ToDisposedAsset builds this record's disposal request from its
                                // input, the table name and the user. The same object drives both
                                // the write-off check and the disposal.
                                DisposedAsset disposedAsset = inputDataMap[internalId].ToDisposedAsset(tableName, username);

                                // Check if record was already written off
                                if (!WriteOffAssetHelper.HasWrittenOff(disposedAsset, connection))
                                {
                                    // If record was not written off, write off them all
                                    WriteOffResult writeOffResult = WriteOffAssetHelper.WritesOff(disposedAsset, connection);

                                    // Write off did not succeed if there were unwritten-off assets
                                    if (writeOffResult.UnWrittenOffDisposedAssets.Any())
                                    {
                                        // Write-off runs first for records not yet written off. If
                                        // any asset remains unwritten-off, the reason of the first
                                        // one becomes this record's message and disposal is not
                                        // attempted.
                                        ValidationResults result = writeOffResult.UnWrittenOffDisposedAssets.FirstOrDefault().Reason;
                                        responses[internalId] = getFirstValidationMessage(result);
                                        continue;
                                    }
                                }

                                // Dispose record
                                ValidationResults disposalValidation = AssetDisposalManager.DisposeAsset(disposedAsset, connection);
                                // Only a valid disposal result changes the row. Changes made by
                                // dataRow.Dispose are written by the helper save after the loop.
                                if (disposalValidation.IsValid)
                                {
                                    // Constructing the Action with the unit of work is what stores
                                    // it at CommitChanges. Unlike createAuditTrail, this audit
                                    // carries no field-level data.
                                    dataRow.Dispose();

                                    // Important!: Provide the unit of work which will be used later to commit the changes.
                                    Action audit = new Action(unitOfWork)
                                                       {
                                                           User = username,
                                                           ActionType = ActionType.Dispose,
                                                           ActionTime = DateTime.Now,
                                                           AssetInternalId = internalId,
                                                           CategoryTableName = tableName
                                                       };
                                }
                                else
                                {
                                    // The record keeps its row unchanged and reports the first
                                    // non-empty validation message, or "Failed" if there is none.
                                    responses[internalId] = getFirstValidationMessage(disposalValidation);
                                }
                            }

                            // The table save, timestamp update, audit commit and Complete run once
                            // for all records after the loop. WriteOffAssetHelper and
                            // AssetDisposalManager were given this same connection.
                            helper.UpdateDataTable(connection);
                            assetManager.UpdateTimestamp(tableName, connection);
                            unitOfWork.CommitChanges();
                            txScope.Complete();
                            Log.Debug("Commit to database was successful.");
                        }
                        catch (Exception exception)
                        {
                            // Unlike Update, the exception is not rethrown. Every record still
                            // holding an empty (success) response gets the exception message, and
                            // records that already had an error keep theirs. The scope is disposed
                            // without Complete, so the whole batch rolls back.
                            Log.Error("Update failed.", exception);
                            List<int> disposalAttemptedAssets = responses.Where(pair => string.IsNullOrEmpty(pair.Value)).Select(pair => pair.Key).ToList();
                            foreach (int internalId in disposalAttemptedAssets)
                            {
                                responses[internalId] = exception.Message;
                            }
                        }
                    }
                }

                return responses;
            }
            else
            {
                string msg = string.Format("No category found with name '{0}'", tableName);
                Log.WarnFormat(msg);
                return disposalDatas
                    .Where(data => data != null)
                    .ToDictionary(data => data.InternalId, data => msg);
            }
        }

        #endregion        

        /// <summary>
        /// Results with messages "" and "Amount too high" give "Amount too high". No results, or
        /// only empty messages, give "Failed".
        /// </summary>
        private string getFirstValidationMessage(ValidationResults validation)
        {
            ValidationResult firstError = validation.ToList().FirstOrDefault(v => !string.IsNullOrEmpty(v.Message));
            return firstError == null ? "Failed" : firstError.Message;
        }

        /// <summary>
        /// Column filter for the table helpers. A column without an IsDB extended property is
        /// saved; a column with one is saved according to its boolean value. A non-boolean IsDB
        /// value throws InvalidCastException on the cast.
        /// </summary>
        private static bool selectPersistentDataColumn(DataColumn column)
        {
            object isDB = column.ExtendedProperties["IsDB"];
            return isDB == null ? true : (bool)isDB;
        }

        /// <summary>
        /// Retrieves (with the help of IDataBaseService) the responses for each id by checking if the record exists in the database.
        /// </summary>
        /// <param name="tableName">The black register.</param>
        /// <param name="ids">The internal ids to check.</param>
        /// <param name="databaseService">The database service.</param>
        /// <returns>A dictionary which holds for each internal id the internal id as key and the check result: Empty string if the update succeded, otherwise the error message.</returns>
        private static Dictionary<int, string> buildResponsesByCheckingIdsInDB(string tableName, IEnumerable<int> ids, IDatabaseService databaseService)
        {
            // All internal ids of the table are fetched once per call, and each requested id is
            // then looked up in that array. ids is enumerated twice, and a repeated id simply
            // overwrites its own entry.
            var responses = new Dictionary<int, string>(ids.Count());
            int[] internalIds = DataHelper.GetInternalIds(tableName, databaseService);

            foreach (int internalId in ids)
            {
                if (internalIds.Contains(internalId))
                {
                    responses[internalId] = string.Empty;
                }
                else
                {
                    string message = string.Format("Record with id '{0}' was not found in the database.", internalId);
                    Log.Info(message);
                    responses[internalId] = message;
                }
            }

            return responses;
        }

        /// <summary>
        /// Returns a response for the disposal test. Is valid if the record exists in the database and the input parameters are valid.
        /// </summary>
        /// <param name="tableName">The black register.</param>
        /// <param name="data">The data which holds for each internal id the disposal amount to dispose.</param>
        /// <param name="databaseService">The database service.</param>
        /// <returns>A dictionary which holds for each internal id the internal id as key and the dispose result: Empty string if the update succeeded, otherwise the error message.</returns>
        private static Dictionary<int, string> buildValidDisposeResponses(string tableName, Dictionary<int, DisposalDataContract> data, IDatabaseService databaseService)
        {
            // Find data which records exist in the data base
            Dictionary<int, string> responses = buildResponsesByCheckingIdsInDB(tableName, data.Keys, databaseService);

            // Check if input parameters are valid
            foreach (int key in data.Keys)
            {
                // Null requests are not checked here. An invalid request replaces its existence
                // result, so the input message wins over "not found".
                if (data[key] != null && !data[key].IsValid())
                {
                    string message = string.Format(
                        "Incorrect disposalData for row with internal id {0}",
                        data[key].InternalId);
                    Log.Info(message);
                    responses[key] = message;
                    continue;
                }
            }

            return responses;
        }

        /// <summary>
        /// Returns a response for update. Is valid if all records exists in the database and the data is valid.
        /// </summary>
        /// <param name="webSchema">The web schema of the asset category.</param>
        /// <param name="tableName">The black register.</param>
        /// <param name="data">The data which holds for each internal id the data to update.</param>
        /// <param name="databaseService">The database service.</param>
        private static Dictionary<int, ResponseDetailsContract> buildValidUpdateResponses(string tableName, Dictionary<int, UpdateData> data, IDatabaseService databaseService, IWebSchema webSchema)
        {
            // Every id in data gets exactly one response: an empty ResponseDetailsContract when
            // the record exists, or one carrying the not-found message when it does not.
            var responses = new Dictionary<int, ResponseDetailsContract>();
            
            Dictionary<int, string> responseHelper = buildResponsesByCheckingIdsInDB(tableName, data.Keys, databaseService);
            foreach (KeyValuePair<int, string> idMessage in responseHelper)
            {
                if (idMessage.Value == string.Empty)
                {
                    responses.Add(idMessage.Key, new ResponseDetailsContract());
                }
                else
                {
                    var response = new ResponseDetailsContract();
                    response.Add(new ResponseErrorContract(idMessage.Value, string.Empty));
                    responses.Add(idMessage.Key, response);
                }
            }

            // Check if all columns can be updated
            // if not report it

            foreach (KeyValuePair<int, UpdateData> keyValuePair in data)
            {
                // Every field of every request is checked, even for records that were not found. A
                // response may therefore hold the not-found error plus one error per rejected
                // field.
                foreach (KeyValuePair<string, object> dataContent in keyValuePair.Value.Data)
                {
                    FieldSchemaContract fieldSchema = webSchema.GetField(dataContent.Key);
                    if (fieldSchema == null || fieldSchema.ReadOnly)
                    {
                        string reason = "it does not exist.";
                        // The client message uses the field label when the schema knows the field,
                        // while the log uses the raw key. For example, read-only key "cost"
                        // labelled "Unit Cost" logs "cost can not be updated, because it is read
                        // only." and reports "Unit Cost can not be updated, because it is read
                        // only." with "cost" as the field name.
                        string readableName = dataContent.Key;
                        if (fieldSchema != null)
                        {
                            reason = "it is read only.";
                            readableName = fieldSchema.FieldLabel;
                        }

                        string message = string.Format("{0} can not be updated, because {1}", dataContent.Key, reason);
                        Log.Warn(message);

                        // The fieldName used for ResponseErrorContract is actually the readable name of the column...
                        string fieldName = string.Format("{0} can not be updated, because {1}", readableName, reason);
                        responses[keyValuePair.Key].Add(new ResponseErrorContract(fieldName, dataContent.Key));
                        continue;
                    }
                }
            }

            return responses;
        }

        /// <summary>
        /// Creates the audit trail.
        /// </summary>
        /// <param name="username">The user name which executed the action.</param>
        /// <param name="tableName">The name of the asset black register.</param>
        /// <param name="internalId">The internal id of the record.</param>
        /// <param name="actionType">The type of the action: Insert, Update or Dispose.</param>
        /// <param name="changes">The changed data.</param>
        /// <param name="unitOfWork">The unit of work which will be used to commit the changes.</param>
        /// <returns>The created audit.</returns>
        private static Action createAuditTrail(string username, string tableName, int internalId, ActionType actionType, IEnumerable<ADOExtensions.FieldChangedData> changes, UnitOfWork unitOfWork)
        {
            // The Action and each ActionData are created in unitOfWork and are stored only when
            // the caller calls CommitChanges. The caller may still change AssetInternalId before
            // that, as Insert does.
            Action audit = new Action(unitOfWork)
                               {
                                   User = username,
                                   AssetInternalId = internalId,
                                   ActionType = actionType,
                                   ActionTime = DateTime.Now,
                                   CategoryTableName = tableName
                               };
            // Null entries are skipped. Each non-null change becomes one ActionData linked to the
            // audit with the field name, old value and new value. A null changes sequence throws
            // in the foreach.
            foreach (ADOExtensions.FieldChangedData change in changes)
            {
                if (change != null)
                {
                    var data = new ActionData(unitOfWork, audit)
                                  {
                                      FieldName = change.FieldName,
                                      OldValue = change.OldValue,
                                      NewValue = change.NewValue
                                  };
                }
            }

            return audit;
        }

        /// <summary>
        /// Gets the response msg.
        /// </summary>
        /// <param name="dataRow">The data row.</param>
        /// <returns>The response msg.</returns>
        private string getResponseMsg(DataRow dataRow)
        {
            // Produces a header line followed by one line per failing column, such as "Column:
            // Cost", two tabs, then " : must be positive". Update uses this as the record's error
            // text.
            DataColumn[] invalidColumns = dataRow.GetColumnsInError();

            var msgFormat = new StringBuilder("Updated data cause the following errors:");
            msgFormat.AppendLine();

            foreach (DataColumn column in invalidColumns)
            {
                msgFormat.AppendLine(string.Format("Column: {0}\t\t : {1}", column.ColumnName, dataRow.GetColumnError(column)));
            }

            return msgFormat.ToString();
        }

        /// <summary>
        /// Guards invalid columns that occured during data update.
        /// </summary>
        /// <param name="dataRow">The data row.</param>
        /// <exception cref="InvalidColumnException">Thrown if the data row has column error.</exception>
        private void guardInvalidColumns(DataRow dataRow)
        {
            // Returns without effect when no column has an error. Otherwise it throws
            // InvalidColumnException with one "Column: … Error Message: …" entry per failing
            // column.
            DataColumn[] invalidColumns = dataRow.GetColumnsInError();

            if (invalidColumns.Any())
            {
                string message = "Insert operation aborted due to error occurred while updating data.";
                List<string> format = invalidColumns
                    .Select(dataColumn => string.Format(
                        "Column: {0} \t\t Error Message: {1}",
                        dataColumn.ColumnName,
                        dataRow.GetColumnError(dataColumn))).ToList();
                throw new InvalidColumnException(message, format);
            }
        }        

        /// <summary>
        /// Checks whether given black register is enabled for web service and gets it if it is.
        /// </summary>
        /// <param name="categoryName">The black register name.</param>
        /// <returns>The webservice/register category.</returns>
        /// <exception cref="CategoryEmptyException">Thrown if no black register name was given.</exception>
        /// <exception cref="CategoryNotFoundException">Thrown if given black register was not found.</exception>
        private IXmlBasedMetadata getValidCategoryMetaData(string categoryName)
        {
            // Used by Insert, SetKeyPhoto and InsertAssetSpatialPointData. These throw for an
            // empty or disabled category instead of returning per-record errors.
            if (string.IsNullOrEmpty(categoryName))
            {
                throw new CategoryEmptyException("There is no Asset category specified in query to perform required operation");
            }

            IXmlBasedMetadata metadata = _metadataService.GetWrapper(categoryName);
            if (metadata == null)
            {
                throw new CategoryNotFoundException(
                    categoryName,
                    string.Format("Category with name '{0}' is not enabled for web service.", categoryName));
            }

            return metadata;
        }

        /// <summary>
        /// Saves the document to persistent storage.
        /// </summary>
        /// <param name="customerRequestId">customer ID.</param>
        /// <param name="documentName">The document name.</param>
        /// <returns>True for success ....</returns>
        public bool SaveCustomerRequestDocuments(int customerRequestId, string documentName)
        {
            // A document row is added only when no row already exists with this parentID and
            // filename. If one exists, nothing is written and the method still returns true.
            var document = new AttachmentsDataSet.DocumentsDataTable();

            using (var traScope = new TransactionScope())
            {
                using(DbConnection connection = _databaseService.CreateConnection())
                {
                    connection.Open();

                    using (var helper = new MDDataTableHelper(document, _databaseService))
                    {
                        // Single quotes in the file name are doubled so the name stays one SQL
                        // string literal; for example, a'b.pdf becomes 'a''b.pdf'. A null name is
                        // matched as the empty string.
                        helper.FillDataTable(
                            new WherePackage(
                            string.Format("({0} = '{1}' AND {2}='{3}')","parentID",customerRequestId,"filename",(documentName ?? string.Empty).Replace("'", "''")))
                            ,connection);
                        try
                        {
                            if (document.Rows.Count == 0)
                            {
                                // Add new document record
                                AttachmentsDataSet.DocumentsRow documentRow = document.NewDocumentsRow();
                                // New rows are linked to the customer request through parentName
                                // "CustomerRequest" and parentID. filename is stored as given, so
                                // a null name is stored as null.
                                documentRow.parentName = "CustomerRequest";
                                documentRow.parentID = customerRequestId;
                                documentRow.filename = documentName;
                                document.Rows.Add(documentRow);
                                Log.Debug("Saving document changes to database.");

                                helper.UpdateDataTable(connection, true);
                            }
                            // Complete runs in both the insert and the already-present case. An
                            // exception is logged and rethrown, and the scope then rolls back.
                            traScope.Complete();
                        }
                        catch (Exception exception)
                        {
                            Log.Error("Saving document changes to database failed.", exception);
                            throw exception;
                        }
                        finally
                        {
                            // The table is disposed in finally, after which the using blocks
                            // dispose the helper, the connection and the scope.
                            document.Dispose();
                        }
                    }
                }
            }

            return true;

        }

        /// <summary>
        /// Returns true only when the category's master plugin name exactly matches the
        /// MyDataCreateNew plugin type name. A null or blank name, any other name, or any exception
        /// while loading configurations gives false, and an exception's message is logged.
        /// </summary>
        public bool IsAssetIDAutoGenerationOn(string assetCategory)
        {
            var fac = new CategoryConfigurationFactory();

            // The category service is disposed when the method returns, whether the result comes
            // from the try block or the catch.
            using (ICategoryService categoryService = fac.Create(_databaseService))
            {
                try
                {
                    categoryService.LoadConfigurations();
                    categoryService.GetCategoryMasterPlugin(assetCategory);
                    string plugInName = categoryService.GetCategoryMasterPlugin(assetCategory);
                    return !(string.IsNullOrWhiteSpace(plugInName)) &&
                           plugInName == "MyData.Components.CategoryConfig.CreateNewPluginManager+MyDataCreateNew";
                }
                catch (Exception ex)
                {
                    Log.Error(ex.Message);
                    return false;
                    
                }
                

            }

        }
            

        /// <summary>
        /// Empty strings are rejected with ArgumentNullException as well as nulls.
        /// customerRequestOid must parse as a GUID, or new Guid throws FormatException before
        /// anything is saved.
        /// </summary>
        public void InsertCustomerRequestSpatialPointData(string username, string customerRequestOid, GeoPointContract geoPoint)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentNullException("username");
            }
            if (string.IsNullOrEmpty(customerRequestOid))
            {
                throw new ArgumentNullException("customerRequestOid");
            }
            if (geoPoint == null)
            {
                throw new ArgumentNullException("geoPoint");
            }

            Log.DebugFormat("Creating a new record in CustomerRequest_GIS.");

            // Saves one row to the GIS table from SMPGisTableHelper, holding the request's GUID,
            // the current local time and the parsed point geometry, inside a TransactionScope.
            using (var dataTable = myDataWebService.Services.GeoSpatialService.SMPGisTableHelper.ToCustomerRequestGisDataTable())
            using (var txScope = new TransactionScope())
            using (DbConnection connection = _databaseService.CreateConnection())
            using (var dataHelper = new MDDataTableHelper(dataTable, selectPersistentDataColumn, _databaseService))
            using (var unitOfWork = new UnitOfWork())
            {
                connection.Open();
                unitOfWork.Connection = connection;

                // Insert row in datatable
                Log.Debug("Creating new record in memory.");
                DataRow dataRow = dataTable.NewRow();
                var sqlPoint = GeometryHelper.ParseToPointGeometry(geoPoint.XPoint, geoPoint.YPoint, geoPoint.Srid);
                
                dataRow["CustomerRequestOid"] = new Guid(customerRequestOid);
                dataRow["_Timestamp"] = DateTime.Now;
                dataRow["GeoPoint"] = sqlPoint;

                dataTable.Rows.Add(dataRow);
                Log.Debug("New record created in memory.");

                Log.Debug("Validating updated data.");
                // No metadata validations run before this guard, so it throws only if a column
                // error is already set on the row.
                guardInvalidColumns(dataRow);
                Log.Debug("Updated data passed all data validation checks.");

                // create new record in database
                dataHelper.UpdateDataTable(connection, true);

                Log.Debug("Inserting new record to database.");
                // The unit of work is committed before Complete, following the same pattern as
                // Insert. The row itself was saved by the helper just before.
                unitOfWork.CommitChanges();
                txScope.Complete();

                Log.Debug("New record created successfully.");
            }
        }

 

        /// <summary>
        /// Follows the same steps as the customer request version, with WorkItemOid parsed as a
        /// GUID and the row going to the work item GIS table.
        /// </summary>
        public void InsertWorkItemSpatialPointData(string username, string workItemOid, GeoPointContract geoPoint)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentNullException("username");
            }
            if (string.IsNullOrEmpty(workItemOid))
            {
                throw new ArgumentNullException("workItemOid");
            }
            if (geoPoint == null)
            {
                throw new ArgumentNullException("geoPoint");
            }

            Log.DebugFormat("Creating a new record in WorkItem_GIS.");

            using (var dataTable = myDataWebService.Services.GeoSpatialService.SMPGisTableHelper.ToWorkItemGisDataTable())
            using (var txScope = new TransactionScope())
            using (DbConnection connection = _databaseService.CreateConnection())
            using (var dataHelper = new MDDataTableHelper(dataTable, selectPersistentDataColumn, _databaseService))
            using (var unitOfWork = new UnitOfWork())
            {
                connection.Open();
                unitOfWork.Connection = connection;

                // Insert row in datatable
                Log.Debug("Creating new record in memory.");
                DataRow dataRow = dataTable.NewRow();
                var sqlPoint = GeometryHelper.ParseToPointGeometry(geoPoint.XPoint, geoPoint.YPoint, geoPoint.Srid);

                dataRow["WorkItemOid"] = new Guid(workItemOid);
                dataRow["_Timestamp"] = DateTime.Now;
                dataRow["GeoPoint"] = sqlPoint;

                dataTable.Rows.Add(dataRow);
                Log.Debug("New record created in memory.");

                Log.Debug("Validating updated data.");
                guardInvalidColumns(dataRow);
                Log.Debug("Updated data passed all data validation checks.");

                // create new record in database
                dataHelper.UpdateDataTable(connection, true);

                Log.Debug("Inserting new record to database.");
                unitOfWork.CommitChanges();
                txScope.Complete();

                Log.Debug("New record created successfully.");
            }
        }




        /// <summary>
        /// An internalId of zero is rejected with ArgumentNullException, while negative ids pass
        /// the guard. The category must be enabled, or getValidCategoryMetaData throws.
        /// </summary>
        public void InsertAssetSpatialPointData(string username, string tableName, int internalId, GeoPointContract geoPoint)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentNullException("username");
            }
            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException("tableName");
            }
            if (geoPoint == null)
            {
                throw new ArgumentNullException("geoPoint");
            }
            if(internalId == 0)
            {
                throw new ArgumentNullException("internalId");
            }

            Log.DebugFormat("Creating a new record in '{0}'_GIS.", tableName);
            var metadata = getValidCategoryMetaData(tableName);
            IDataMetadata assetMetadata = metadata.GetAssetCategoryMetadata.DataMetadata;


            // ToGisDataTable builds the category's GIS table. The row ties the point to the asset
            // through AssetUniqueID, which is not looked up in the asset table here.
            using (var dataTable = assetMetadata.ToGisDataTable())
            using (var txScope = new TransactionScope())
            using (DbConnection connection = _databaseService.CreateConnection())
            using (var dataHelper = new MDDataTableHelper(dataTable, selectPersistentDataColumn, _databaseService))
            using (var unitOfWork = new UnitOfWork())
            {
                connection.Open();
                unitOfWork.Connection = connection;

                // Insert row in datatable
                Log.Debug("Creating new record in memory.");
                DataRow dataRow = dataTable.NewRow();
                var sqlPoint = GeometryHelper.ParseToPointGeometry(geoPoint.XPoint, geoPoint.YPoint, geoPoint.Srid);

                dataRow["AssetUniqueID"] = internalId;
                dataRow["_Timestamp"] = DateTime.Now;
                dataRow["GeoPoint"] = sqlPoint;

                dataTable.Rows.Add(dataRow);
                Log.Debug("New record created in memory.");

                Log.Debug("Validating updated data.");
                guardInvalidColumns(dataRow);
                Log.Debug("Updated data passed all data validation checks.");

                // create new record in database
                dataHelper.UpdateDataTable(connection, true);

                Log.Debug("Inserting new record to database.");
                unitOfWork.CommitChanges();
                txScope.Complete();

                Log.Debug("New record created successfully.");
                

            }
        }

        /// <summary>
        /// Checks in order for an empty category, a category without a web schema, and an empty
        /// asset id. Each case throws a typed FaultException whose reason carries the same text, so
        /// WCF clients receive a declared fault. Whether the asset exists is left to
        /// GetUniqueIdByAssetId.
        /// </summary>
        private void GuardAsset(string categoryIdentifier, string assetId)
        {
            // guard
            if (string.IsNullOrEmpty(categoryIdentifier))
            {
                // no category given
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault { Message = "There is no Asset category specified in query to perform required operation" }, new FaultReason("There is no Asset category specified in query to perform required operation"));
            }

            IWebSchema webSchema = _metadataService.GetWebSchema(categoryIdentifier);
            if (webSchema == null)
            {
                // mentioned category not exists
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryIdentifier), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryIdentifier)));
            }

            if (string.IsNullOrEmpty(assetId))
            {
                string message = string.Format("No asset Id specified to find associated image for category: {0}", categoryIdentifier);
                Log.DebugFormat(message);
                throw new FaultException<AssetNotFoundFault>(new AssetNotFoundFault(categoryIdentifier, assetId), new FaultReason(message));
            }
        }

        /// <summary>
        /// Finds the record whose assetID equals the given text and returns its uniqueID. It
        /// returns -1 when the category has no wrapper or no record matches, and with several
        /// matches the first returned row wins.
        /// </summary>
        private int GetUniqueIdByAssetId(string assetCategory, string assetId)
        {
            IXmlBasedMetadata metadata = _metadataService.GetWrapper(assetCategory);
            var assetIds = new List<string> { assetId };

            // show the where clause
            string where = QueryGenerateHelper.WhereIn("assetID", assetIds, true, false);

            // get the data, build the response
            if (metadata != null)
            {
                var dataTable = metadata.GetData(_databaseService, new WherePackage(where));
                if (dataTable.Rows.Count > 0)
                {
                    return MDUtilities.ConvertToInt32(dataTable.Rows[0]["uniqueID"]);
                }
            }
            return -1;
        }

        public bool AddImage(ImageDataContract imageDetails)
        {
            // guard
            if (imageDetails == null)
            {
                string message = string.Format("Image details cannot be null.");
                Log.DebugFormat(message);
                throw new FaultException<InvalidInputFault>(new InvalidInputFault(), new FaultReason(message));
            }

            int uniqueId;

            // Work item, inspection item and customer request categories do not require
            // an asset check, the given id is used directly.
            if (imageDetails.CategoryIdentifier == Constants.WorkItemType || 
                imageDetails.CategoryIdentifier == Constants.InspectionItemType ||
                imageDetails.CategoryIdentifier == Constants.CustomerRequestType)
            {
                // int.Parse throws FormatException for a non-numeric id and ArgumentNullException
                // for null, rather than a fault contract.
                uniqueId = int.Parse(imageDetails.AssetId);
            }
            else
            {
                GuardAsset(imageDetails.CategoryIdentifier, imageDetails.AssetId);
                uniqueId = GetUniqueIdByAssetId(imageDetails.CategoryIdentifier, imageDetails.AssetId);

                // -1 is the lookup's not-found result, and it is turned into an
                // AssetNotFoundFault.
                if (uniqueId == -1)
                {
                    string message = string.Format("Invalid unique id.");
                    Log.DebugFormat(message);
                    throw new FaultException<AssetNotFoundFault>(new AssetNotFoundFault(imageDetails.CategoryIdentifier, imageDetails.AssetId), new FaultReason(message));
                }
            }


            // The file name is checked only after the parent id is resolved, so a bad asset id is
            // reported before a missing file name.
            if (string.IsNullOrEmpty(imageDetails.Filename))
            {
                string message = string.Format("File Name cannot be empty or null.");
                Log.DebugFormat(message);
                throw new FaultException<InvalidInputFault>(new InvalidInputFault(), new FaultReason(message));
            }

            // The photo row is linked with parentName set to the category identifier and parentID
            // set to the resolved unique id. category, sub_category and description are copied
            // from the request.
            var image = new AttachmentsDataSet.PhotosDataTable();
            using (var txScope = new TransactionScope())
            using (DbConnection connection = _databaseService.CreateConnection())
            {
                connection.Open();

                using (var helper = new MDDataTableHelper(image, _databaseService))
                {
                    try
                    {
                        if (image.Rows.Count == 0)
                        {
                            // Add new record to the key image
                            AttachmentsDataSet.PhotosRow photoRow = image.NewPhotosRow();
                            photoRow.parentName = imageDetails.CategoryIdentifier;
                            photoRow.parentID = uniqueId;
                            photoRow.filename = imageDetails.Filename;
                            photoRow.category = imageDetails.Category;
                            photoRow.sub_category = imageDetails.SubCategory;
                            photoRow.description = imageDetails.Description;

                            image.Rows.Add(photoRow);
                            Log.Debug("Saving image to database.");

                            helper.UpdateDataTable(connection, true);
                        }
                        txScope.Complete();
                    }
                    catch (Exception exception)
                    {
                        Log.Error("Saving image changes to database failed.", exception);
                        throw exception;
                    }
                    finally
                    {
                        // The photos table is disposed in finally whether the save succeeded or
                        // threw. The method returns true only when no exception escaped.
                        image.Dispose();
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Follows the same flow as AddImage for documents, except that every category, work items
        /// included, goes through GuardAsset and the assetID lookup.
        /// </summary>
        public bool AddDocument(DocumentMetaDataContract documentDetails)
        {
            // guard
            if (documentDetails == null)
            {
                string message = string.Format("Image details cannot be null.");
                Log.DebugFormat(message);
                throw new FaultException<InvalidInputFault>(new InvalidInputFault(), new FaultReason(message));
            }

            GuardAsset(documentDetails.CategoryIdentifier, documentDetails.AssetId);
            int uniqueId = GetUniqueIdByAssetId(documentDetails.CategoryIdentifier, documentDetails.AssetId);

            if (uniqueId == -1)
            {
                string message = string.Format("Invalid unique id.");
                Log.DebugFormat(message);
                throw new FaultException<AssetNotFoundFault>(new AssetNotFoundFault(documentDetails.CategoryIdentifier, documentDetails.AssetId), new FaultReason(message));
            }

            if (string.IsNullOrEmpty(documentDetails.Filename))
            {
                string message = string.Format("File Name cannot be empty or null.");
                Log.DebugFormat(message);
                throw new FaultException<InvalidInputFault>(new InvalidInputFault(), new FaultReason(message));
            }

            var document = new AttachmentsDataSet.DocumentsDataTable();
            using (var txScope = new TransactionScope())
            using (DbConnection connection = _databaseService.CreateConnection())
            {
                connection.Open();

                using (var helper = new MDDataTableHelper(document, _databaseService))
                {
                    try
                    {
                        if (document.Rows.Count == 0)
                        {
                            // Add new document record
                            AttachmentsDataSet.DocumentsRow documentRow = document.NewDocumentsRow();
                            documentRow.parentName = documentDetails.CategoryIdentifier;
                            documentRow.parentID = uniqueId;
                            documentRow.filename = documentDetails.Filename;
                            documentRow.category = documentDetails.Category;
                            documentRow.sub_category = documentDetails.SubCategory;
                            documentRow.description = documentDetails.Description;
                            document.Rows.Add(documentRow);
                            Log.Debug("Saving document to database.");

                            // The save runs on the connection opened inside the scope. Complete
                            // below lets the scope commit the new document row when it is
                            // disposed.
                            helper.UpdateDataTable(connection, true);
                        }
                        txScope.Complete();
                    }
                    catch (Exception exception)
                    {
                        Log.Error("Saving document changes to database failed.", exception);
                        throw exception;
                    }
                    finally
                    {
                        document.Dispose();
                    }
                }
            }

            return true;
        }
    }
}
