/*
 * Serves read requests for asset records: each public method checks its input against per-category
 * metadata from the metadata service, asks the database reader for a DataTable, and maps the rows
 * into AssetRecordContract objects through createAssetRecords. For methods that take a category,
 * validation runs first and reports problems as typed SOAP faults (CategoryEmptyFault,
 * CategoryNotFoundFault, InvalidInputFault, InvalidColumnFault, AssetNotFoundFault), so an empty
 * or unknown category never reaches the reader. Exceptions the reader raises for a bad table, a
 * missing category or a bad column are caught and turned into the same fault types. Requested
 * field lists are either filtered against the category's web schema, with unknown names dropped,
 * or validated, with unknown names collected into one InvalidColumnFault. Combo box, key photo and
 * internal id lookups follow the same guard-then-read pattern but return arrays, bytes or an
 * integer instead of records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using Cysalix.Data.ComboBox.Data;
using log4net;
using myDataWebService.Data;
using myDataWebService.Data.Exceptions;
using myDataWebService.Data.FaultContracts;
using myDataWebService.Engine;
using myDataWebService.Engine.SelviLia;
using myDataWebService.Engine.SelviLia.Metadata;

namespace myDataWebService.Services.ReaderService
{
    /// <summary>
    /// Holds no state beyond the logger and the two injected dependencies, and fetches schemas from
    /// the metadata service on each call rather than keeping them in a field.
    /// </summary>
    public class MyDataReaderService
    {
        /// <summary>
        /// Shared by all instances. Rejected input is logged at Debug level and unknown field names
        /// at Warn level.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(MyDataReaderService));
        /// <summary>
        /// Supplies both per-category descriptions used here. The web schema gives field names and
        /// GetField lookups; the XML-based wrapper is used by the key photo and internal id
        /// lookups.
        /// </summary>
        private readonly IMetadataService metadataService;
        /// <summary>
        /// Performs all data access. Its InvalidTableNameException, NoCategoryFound and
        /// InvalidColumnException are the exceptions this class turns into faults.
        /// </summary>
        private readonly IDatabaseReader databaseReader;

        /// <summary>
        /// Stores the dependencies as given. Nothing checks them for null, so a null argument shows
        /// up only when a method first uses it.
        /// </summary>
        public MyDataReaderService(IMetadataService metadataService, IDatabaseReader databaseReader)
        {
            this.metadataService = metadataService;
            this.databaseReader = databaseReader;
        }
        
        /// <summary>
        /// Calls GetRecords with a one-element id array and returns the first record, or null when
        /// no row matched. Faults raised by GetRecords pass through unchanged.
        /// </summary>
        public AssetRecordContract GetRecord(string categoryName, int internalId, IEnumerable<string> fieldNames)
        {
            IEnumerable<AssetRecordContract> assetRecords = GetRecords(categoryName, new[] { internalId }, fieldNames);
            if (assetRecords != null && assetRecords.Any())
                return assetRecords.ElementAt(0);

            return null;
        }

        /// <summary>
        /// Reads the rows for the given internal ids and projects them onto the requested fields. A
        /// null or empty fieldNames means every field in the category's web schema. Otherwise names
        /// missing from the schema are dropped with a warning rather than rejected, so a request
        /// for [Name, Bogus] returns records that carry only Name.
        /// </summary>
        public IEnumerable<AssetRecordContract> GetRecords(string categoryName, int[] internalIds, IEnumerable<string> fieldNames)
        {
            // internalIds must be non-null, because its Length is read before any other check.
            log.DebugFormat("Fetch {0} records.", internalIds.Length);
            // Runs before GetWebSchema is used below, so the schema in both branches is known to
            // be non-null.
            guardCategoryWebSchema(categoryName);
            if (fieldNames == null || !fieldNames.Any())
            {
                IWebSchema webSchema = metadataService.GetWebSchema(categoryName);
                fieldNames = webSchema.FieldNames;
            }
            else
            {
                var webSchema = metadataService.GetWebSchema(categoryName);
                fieldNames = getValidFieldNamesIgnoreOtherwise(webSchema, fieldNames);
            }
            // InvalidTableNameException and NoCategoryFound from the reader both map to the same
            // CategoryNotFoundFault that an unknown schema would produce.
            try
            {
                using (DataTable recordsTable = databaseReader.GetRecords(categoryName, internalIds))
                {
                    // isIgnoreInvalidFields keeps its default of true, so the already-filtered
                    // names are filtered once more against the same schema.
                    return createAssetRecords(categoryName, fieldNames, recordsTable.Rows.Cast<DataRow>());
                }
            }
            catch (InvalidTableNameException)
            {  
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName),
                                                                       new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
            }
            catch (NoCategoryFound)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName),
                                                                       new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
            }
        }

        /// <summary>
        /// Gets all the records of the given category.
        /// </summary>
        /// <param name="fieldNames">The field names.</param>
        /// <returns>Associated Enumerable of AssetRecordContract.</returns>
        /// <exception cref="System.ServiceModel.FaultException">If there are some errors, will throw SOAP fault depending on the errors were generated.</exception>
        public IEnumerable<AssetRecordContract> GetAllRecords(string categoryName, IEnumerable<string> fieldNames)
        {
            log.Debug("Fetching all records.");
            guardCategoryWebSchema(categoryName);
            // Resolves fields the same way as GetRecords. The only difference is that the reader
            // is asked for every row of the category.
            if (fieldNames == null || !fieldNames.Any())
            {
                IWebSchema webSchema = metadataService.GetWebSchema(categoryName);
                fieldNames = webSchema.FieldNames;
            }
            else
            {
                var webSchema = metadataService.GetWebSchema(categoryName);
                fieldNames = getValidFieldNamesIgnoreOtherwise(webSchema, fieldNames);
            }
            try
            {
                // No id filter is passed, so the result size is bounded only by the number of rows
                // in the category.
                using (DataTable recordsTable = databaseReader.GetAllRecords(categoryName))
                {
                    return createAssetRecords(categoryName, fieldNames, recordsTable.Rows.Cast<DataRow>());
                }
            }
            catch (InvalidTableNameException)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName),
                                                                       new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
            }
            catch (NoCategoryFound)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName),
                                                                       new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
            }
        }

        ///<summary>
        /// Gets the record by its business id.
        ///</summary>
        ///<param name="query">The query by assetId.</param>
        ///<returns>Associated AssetRecordContract.</returns>
        ///<exception cref="System.ServiceModel.FaultException">If there are some errors, will throw SOAP fault depending on the errors were generated.</exception>
        public IEnumerable<AssetRecordContract> GetRecordsByAssetId(QueryByAssetRecordContract[] query)
        {
            var assetRecords = new List<AssetRecordContract>();
            // The whole query is validated before any read, so one bad entry faults the call
            // before any database work is done.
            guardQueryByAsserRecordContractQueryParams(query);
            log.DebugFormat("Fetch {0} records.", query.Length);

            // Entries are grouped by category so that each category costs one reader call carrying
            // all its asset ids. For example, three entries for A and one for B give two calls.
            var queryGroupedByCategory = query.GroupBy(x => x.AssetCategory);
            foreach (IGrouping<string, QueryByAssetRecordContract> queryByCategory in queryGroupedByCategory)
            {
                try
                {
                    DataTable recordsTable = databaseReader.GetRecordsByAssetId(queryByCategory.Key,
                                                                    queryByCategory.Select(x => x.AssetId).ToArray());
                    using (recordsTable)
                    {
                        foreach (DataRow row in recordsTable.Rows)
                        {
                            // Each returned row is matched to the first query entry with the same
                            // asset id, and that entry's RequiredFields decide the projection. If
                            // an asset id appears twice within a category, only the first entry's
                            // fields are used.
                            QueryByAssetRecordContract queryAssert = queryByCategory.Where(x => x.AssetId == row["assetID"].ToString()).FirstOrDefault();
                            // isIgnoreInvalidFields is false, but the guard has already checked
                            // RequiredFields against the schema, so only repeated names are lost
                            // here.
                            assetRecords.AddRange(createAssetRecords(queryByCategory.Key, queryAssert.RequiredFields, new[] { row }, false));
                        }
                    }
                }
                catch (InvalidTableNameException)
                {
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(queryByCategory.Key),
                                                                    new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", queryByCategory.Key)));
                }
                catch (NoCategoryFound)
                {
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(queryByCategory.Key),
                                                                    new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", queryByCategory.Key)));
                }
                catch (InvalidColumnException)
                {
                    // In this method InvalidColumnException is reported as missing asset ids,
                    // through an InvalidInputFault.
                    string message = "There are no asset ids specified to perform required operation.";
                    log.DebugFormat(message);
                    throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = message }, new FaultReason(message));
                }
            }

            // Records are grouped by category, with categories in order of first appearance in the
            // query and rows in the order the table returned them.
            return assetRecords;
        }

        /// <summary>
        /// Performs exact match search against Asset's FieldName-FieldValue pair fields of given Category.
        /// </summary>
        /// <param name="assetCategory">The Asset category.</param>
        /// <param name="criteria">The criteria.</param>
        /// <returns>Associated Enumerable of AssetRecordContract.</returns>
        /// <exception cref="System.ServiceModel.FaultException">If there are some errors, will throw SOAP fault depending on the errors were generated.</exception>
        public IEnumerable<AssetRecordContract> SearchExactFor15WebService(string assetCategory, FieldValuePair[] criteria)
        {
            List<SearchTermsContract> searchTerms = new List<SearchTermsContract>();
            // Null or empty criteria leave searchTerms empty, and SearchByCriteria then rejects
            // the call with an InvalidInputFault.
            if (criteria != null && criteria.Any())
            {
                foreach (FieldValuePair criteriaItem in criteria)
                {
                    // Pairs with a null or empty field name are skipped silently here instead of
                    // causing a fault. If every pair is skipped, the call faults for having no
                    // criteria.
                    if (!string.IsNullOrEmpty(criteriaItem.FieldName))
                    {
                        // Each pair becomes an equality term and keeps its value unchanged.
                        SearchTermsContract searchTermsContract = new SearchTermsContract(criteriaItem.FieldName, SearchOperatorsContract.SearhEquals, criteriaItem.FieldValue);
                        searchTerms.Add(searchTermsContract);
                    }
                }
            }
            return SearchByCriteria(assetCategory, searchTerms.ToArray());
        }

        /// <summary>
        /// Performs search with the given criteria against given Category.
        /// </summary>
        /// <param name="criteria">The criteria.</param>
        /// <returns>Associated Enumerable of AssetRecordContract.</returns>
        /// <exception cref="System.ServiceModel.FaultException">If there are some errors, will throw SOAP fault depending on the errors were generated.</exception>
        public IEnumerable<AssetRecordContract> SearchByCriteria(string categoryName, SearchTermsContract[] criteria, string[] requiredFields = null)
        {
            log.DebugFormat("Performing search with criteria.");
            // The category is checked here directly rather than through guardCategoryWebSchema, so
            // the fault text differs from the other methods.
            if (string.IsNullOrEmpty(categoryName))
            {
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault { Message = "There is no Asset category to search against" },
                                                                 new FaultReason("There is no Asset category to search against"));
            }

            var webSchema = metadataService.GetWebSchema(categoryName);
            if (webSchema == null)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
            }
            else if (criteria == null || !criteria.Any())
            {
                var message = "There are no criteria to perform search.";
                log.DebugFormat(message);
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = message }, new FaultReason(message));
            }
            else
            {
                // A criterion whose field name is null, empty or "0" rejects the whole request
                // before any schema check.
                bool isEmpty = validateEmptyFields(criteria.Select(searchTermsContract => searchTermsContract.FieldName).ToList());
                if (isEmpty)
                {
                    var errorMessage = string.IsNullOrEmpty(categoryName) ? "One or more criteria have not specified Field name to perform data retrieval."
                                                                          : string.Format("One or more criteria for category: {0} have not specified Field-name to perform data retrieval", categoryName);

                    throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = errorMessage }, new FaultReason(errorMessage));
                }
                // The remaining names are then checked against the schema, and every unknown name
                // is reported together in one InvalidColumnFault.
                guardInvalidFields(categoryName, criteria, webSchema);
                try
                {
                    using (var recordsTable = databaseReader.Search(categoryName, criteria))
                    {
                        // Records always carry every schema field, and requiredFields entries not
                        // already among them are appended as given, without a schema check. For
                        // example, schema [Name, Owner] with requiredFields [Owner, Cost] projects
                        // [Name, Owner, Cost].
                        return createAssetRecords(categoryName, webSchema.FieldNames, recordsTable.Rows.Cast<DataRow>(), false, requiredFields);
                    }
                }
                catch (InvalidTableNameException)
                {
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
                }
                catch (NoCategoryFound)
                {
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
                }
                catch (InvalidColumnException)
                {
                    // Here InvalidColumnException becomes an InvalidInputFault with a message,
                    // while the FieldValuePairContract searches report it as an InvalidColumnFault
                    // with no column names.
                    string message = "There are no fields specified to perform required operation.";
                    log.DebugFormat(message);
                    throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = message }, new FaultReason(message));
                }
            }
        }

        /// <summary>
        /// Maps each distinct valid field name to true and each problem to a message key mapped to
        /// false, so the false keys are ready-made fault lines. For criteria [Name, Foo, Name],
        /// with Foo unknown in category Cars, it yields {Name: true, "Foo field name does not exist
        /// in Cars": false}. Repeated problems with identical text collapse into one entry.
        /// </summary>
        private Dictionary<string, bool> validateSearchCriteria(string categoryName, IEnumerable<SearchTermsContract> criteria, IWebSchema webSchema)
        {
             Dictionary<string, bool> mapSearchCriteria = new Dictionary<string, bool>();
             foreach (SearchTermsContract searchCriteriaItem in criteria)
             {
                 if (string.IsNullOrEmpty(searchCriteriaItem.FieldName))
                 {
                    string invaidFieldMessage = string.Format("Field name having value: {0} cannot be null", searchCriteriaItem.FieldValue);
                    log.WarnFormat(invaidFieldMessage);
                    // Keeps a single entry for each distinct message text, and that entry ends up
                    // false either way.
                    if (mapSearchCriteria.ContainsKey(invaidFieldMessage) && mapSearchCriteria[invaidFieldMessage])
                        mapSearchCriteria[invaidFieldMessage] = false;
                    else if (!mapSearchCriteria.ContainsKey(invaidFieldMessage))
                        mapSearchCriteria.Add(invaidFieldMessage, false);
                 }
                 else if (webSchema.GetField(searchCriteriaItem.FieldName) == null)
                 {
                    string invaidFieldMessage = string.Format("{0} field name does not exist in {1}", searchCriteriaItem.FieldName, categoryName);
                    log.WarnFormat(invaidFieldMessage);
                    if (mapSearchCriteria.ContainsKey(invaidFieldMessage) && mapSearchCriteria[invaidFieldMessage])
                        mapSearchCriteria[invaidFieldMessage] = false;
                    else if (!mapSearchCriteria.ContainsKey(invaidFieldMessage))
                        mapSearchCriteria.Add(invaidFieldMessage, false);
                 }
                 else if (!mapSearchCriteria.ContainsKey(searchCriteriaItem.FieldName))
                     mapSearchCriteria.Add(searchCriteriaItem.FieldName, true);
             }
             return mapSearchCriteria;
        }

        /// <summary>
        /// Throws one InvalidColumnFault listing every false key from validateSearchCriteria, with
        /// the reason "Invalid Search criteria." Returns normally when every criterion names a
        /// schema field.
        /// </summary>
        private void guardInvalidFields(string categoryName, IEnumerable<SearchTermsContract> criteria, IWebSchema webSchema)
        {
            Dictionary<string, bool> searchCriteriaItems = validateSearchCriteria(categoryName, criteria, webSchema);

            var invalidColumnFault = new InvalidColumnFault();
            foreach (KeyValuePair<string, bool> item in searchCriteriaItems.Where(searchCriteriaItem => !searchCriteriaItem.Value))
                invalidColumnFault.InvalidColumns.Add(item.Key);

            if (invalidColumnFault.InvalidColumns != null && invalidColumnFault.InvalidColumns.Count > 0)
                throw new FaultException<InvalidColumnFault>(invalidColumnFault, new FaultReason("Invalid Search criteria."));
        }

        /// <summary>
        /// Performs exact match search against Asset's FieldName-FieldValue pair fields of given Category.
        /// </summary>
        /// <param name="categoryName">The Asset category.</param>
        /// <param name="criteria">The criteria.</param>
        /// <returns>Associated Enumerable of AssetRecordContract.</returns>
        /// <exception cref="System.ServiceModel.FaultException">If there are some errors, will throw SOAP fault depending on the errors were generated.</exception>
        public IEnumerable<AssetRecordContract> SearchForFieldValuePairs(string categoryName, FieldValuePairContract[] criteria)
        {
            log.DebugFormat("Performing search with exact criteria.");
            guardCategoryWebSchema(categoryName);
            // Unlike SearchByCriteria, missing criteria return an empty result instead of a fault.
            if (criteria == null || criteria.Count() == 0)
            {
                log.DebugFormat("There are no valid criteria to perform search.");
                return new AssetRecordContract[0];
            }

            // There is no separate empty-name step here. A null field name becomes one of the
            // invalid-column messages produced by validateSearchCriteria.
            var webSchema = metadataService.GetWebSchema(categoryName);
            // Resolves to the FieldValuePairContract overloads of the guard and the validator.
            guardInvalidFields(categoryName, criteria, webSchema);
            try
            {
                using (var recordsTable = databaseReader.Search(categoryName, criteria))
                {
                    // Exact-match results project every field of the web schema.
                    return createAssetRecords(categoryName, webSchema.FieldNames, recordsTable.Rows.Cast<DataRow>(), false);
                }
            }
            catch (InvalidTableNameException)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
            }
            catch (NoCategoryFound)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
            }
            catch (InvalidColumnException)
            {
                string message = "There are no fields specified to perform required operation.";
                log.DebugFormat(message);
                // This InvalidColumnFault carries no column names, only the reason text.
                throw new FaultException<InvalidColumnFault>(new InvalidColumnFault(), new FaultReason(message));
            }
        }

        /// <summary>
        /// Performs LIKE match search against Asset's FieldName-FieldValue pair fields of given Category.
        /// </summary>
        /// <param name="categoryName">The Asset category.</param>
        /// <param name="criteria">The criteria.</param>
        /// <returns>Associated Enumerable of AssetRecordContract.</returns>
        /// <exception cref="System.ServiceModel.FaultException">If there are some errors, will throw SOAP fault depending on the errors were generated.</exception>
        public IEnumerable<AssetRecordContract> SearchLike(string categoryName, FieldValuePairContract[] criteria)
        {
            log.DebugFormat("Performing search with like criteria.");
            // Uses the same guard sequence and empty-criteria behaviour as
            // SearchForFieldValuePairs. Only the reader call differs.
            guardCategoryWebSchema(categoryName);
            if (criteria == null || criteria.Count() == 0)
            {
                log.DebugFormat("There are no valid criteria to perform search.");
                return new AssetRecordContract[0];
            }

            var webSchema = metadataService.GetWebSchema(categoryName);
            guardInvalidFields(categoryName, criteria, webSchema);
            try
            {
                // The reader's SearchLike receives the already-validated pairs. How the values
                // become patterns is decided inside the reader.
                using (var recordsTable = databaseReader.SearchLike(categoryName, criteria))
                {
                    return createAssetRecords(categoryName, webSchema.FieldNames, recordsTable.Rows.Cast<DataRow>(), false);
                }
            }
            catch (InvalidTableNameException)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
            }
            catch (NoCategoryFound)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
            }
            catch (InvalidColumnException)
            {
                string message = "There are no fields specified to perform required operation.";
                log.DebugFormat(message);
                throw new FaultException<InvalidColumnFault>(new InvalidColumnFault(), new FaultReason(message));
            }
        }

        /// <summary>
        /// Builds the same map shape as the SearchTermsContract overload. Here only a null field
        /// name takes the first branch, not an empty one, and the message keys begin with a
        /// lower-case "field".
        /// </summary>
        private Dictionary<string, bool> validateSearchCriteria(string categoryName, IEnumerable<FieldValuePairContract> criteria, IWebSchema webSchema)
        {
            Dictionary<string, bool> mapSearchCriteria = new Dictionary<string, bool>();
            foreach (var searchCriteriaItem in criteria)
            {
                if (searchCriteriaItem.FieldName == null)
                {
                    string message = string.Format("field name having value: {0} cannot be null", searchCriteriaItem.FieldValue);
                    log.WarnFormat(message);
                    if (!mapSearchCriteria.ContainsKey(message))
                        mapSearchCriteria.Add(message, false);
                }
                else if (webSchema.GetField(searchCriteriaItem.FieldName) == null)
                {
                    string message = string.Format("{0} field name does not exist in {1}", searchCriteriaItem.FieldName, categoryName);
                    log.WarnFormat(message);
                    // Stores one entry for each distinct message text, always as false.
                    if (!mapSearchCriteria.ContainsKey(message))
                        mapSearchCriteria.Add(message, false);
                }
                else if (!mapSearchCriteria.ContainsKey(searchCriteriaItem.FieldName))
                    mapSearchCriteria.Add(searchCriteriaItem.FieldName, true);
            }
            return mapSearchCriteria;
        }

        /// <summary>
        /// Field-value pair version of the SearchTermsContract guard, with the same fault type and
        /// reason.
        /// </summary>
        private void guardInvalidFields(string categoryName, IEnumerable<FieldValuePairContract> criteria, IWebSchema webSchema)
        {
            Dictionary<string, bool> searchCriteriaItems = validateSearchCriteria(categoryName, criteria, webSchema);

            var invalidColumnFault = new InvalidColumnFault();
            foreach (KeyValuePair<string, bool> item in searchCriteriaItems.Where(searchCriteriaItem => !searchCriteriaItem.Value))
                invalidColumnFault.InvalidColumns.Add(item.Key);

            if (invalidColumnFault.InvalidColumns != null && invalidColumnFault.InvalidColumns.Count > 0)
                throw new FaultException<InvalidColumnFault>(invalidColumnFault, new FaultReason("Invalid Search criteria."));
        }

        /// <summary>
        /// Performs LIKE match search for the given keywords against provided or default list of fields and fetch all fields of the category's web schema.
        /// </summary>
        /// <param name="categoryName">The Asset category.</param>
        /// <param name="keywords">The keywords.</param>
        /// <param name="searchFields">The fields to search in.</param>
        public IEnumerable<AssetRecordContract> SearchByKeywordInFields(string categoryName, IEnumerable<string> keywords, IEnumerable<string> searchFields)
        {
            log.DebugFormat("Performing search with LIKE keyword.");
            guardCategoryWebSchema(categoryName);
            // searchFields is resolved like fieldNames in GetRecords: empty means all schema
            // fields, and otherwise unknown names are dropped with a warning. If every supplied
            // name is unknown, the reader receives an empty list.
            if (searchFields == null || !searchFields.Any())
            {
                IWebSchema webSchema = metadataService.GetWebSchema(categoryName);
                searchFields = webSchema.FieldNames;
            }
            else
            {
                var webSchema = metadataService.GetWebSchema(categoryName);
                searchFields = getValidFieldNamesIgnoreOtherwise(webSchema, searchFields);
            }
            // Checked after the category guard, so an unknown category is reported before missing
            // keywords.
            if (keywords == null || keywords.Count() == 0)
            {
                string message = "There are no keywords specified to perform search operation";
                log.DebugFormat(message);
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = message }, new FaultReason(message));
            }
            try
            {
                using (var recordsTable = databaseReader.SearchByKeywordsInFields(categoryName, searchFields, keywords))
                {
                    // The projection uses every schema field, whatever fields were searched.
                    IWebSchema webSchema = metadataService.GetWebSchema(categoryName);
                    return createAssetRecords(categoryName, webSchema.FieldNames, recordsTable.Rows.Cast<DataRow>());
                }
            }
            catch (InvalidTableNameException)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
            }
            catch (NoCategoryFound)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
            }
        }
        
        /// <summary>
        /// Fetches the records of the given asset ids matching the filter of each query.
        /// </summary>
        /// <param name="queryList">The QueryByAssetRecordsListContract.</param>
        public IEnumerable<AssetRecordContract> SearchByQuery(QueryByAssetRecordsListContract[] queryList)
        {
            // Every query item is fully validated before any read takes place.
            guardQueryByAsserRecordsListContractQueryParams(queryList);
            log.DebugFormat("Fetch {0} records.", queryList.Length);
            List<AssetRecordContract> assetRecords = new List<AssetRecordContract>();
            // Each item makes one reader call. A fault from any item propagates, and the records
            // already collected from earlier items are discarded with the local list.
            foreach (var queryListItem in queryList)
            {
                try
                {
                    using (var recordsTable = databaseReader.GetRecordsByAssetIdWithFilter(queryListItem.AssetCategory, queryListItem.AssetIds, queryListItem.Filter))
                    {
                        foreach (DataRow row in recordsTable.Rows)
                            assetRecords.AddRange(createAssetRecords(queryListItem.AssetCategory, queryListItem.SelectedAssetColumns, new[] { row }, false, null));
                    }
                }
                catch (InvalidTableNameException)
                {
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(queryListItem.AssetCategory), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", queryListItem.AssetCategory)));
                }
                catch (NoCategoryFound)
                {
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(queryListItem.AssetCategory), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", queryListItem.AssetCategory)));
                }
                catch (InvalidColumnException)
                {
                    string message = "There are no fields specified to perform required operation.";
                    log.DebugFormat(message);
                    throw new FaultException<InvalidColumnFault>(new InvalidColumnFault(), new FaultReason(message));
                }
            }
            return assetRecords;
        }

        /// <summary>
        /// Gets the combo box items against given parameters.
        /// </summary>
        /// <param name="categoryName">The categoryName.</param>
        /// <param name="fieldNames">The fieldNames.</param>
        /// <returns>Returns combo box items against category and field names.</returns>
        public ComboValuesContract[] GetComboBoxItems(string categoryName, IEnumerable<string> fieldNames)
        {
            // Passing true makes guardFunctionParams also reject any field absent from the web
            // schema, listing each one as "<field> is not found in <schema identifier> web
            // schema".
            guardFunctionParams(categoryName, fieldNames, true);
            // On success the reader's result replaces this empty dictionary. Every failure path
            // throws, so the empty one is never converted.
            Dictionary<string, List<ComboBoxRowItem>> dicComboValues = new Dictionary<string, List<ComboBoxRowItem>>();
            try
            {
                dicComboValues = databaseReader.GetComboBoxItems(categoryName, fieldNames);
            }
            catch(InvalidTableNameException)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
            }
            catch (InvalidColumnException)
            {
                string message = "There are no fields specified to perform required operation.";
                log.DebugFormat(message);
                throw new FaultException<InvalidColumnFault>(new InvalidColumnFault(), new FaultReason(message));
            }
            catch (NoCategoryFound)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
            }
            return ConvertToComboVlauesArray(dicComboValues);
        }

        /// <summary>
        /// Gets the combo box items against given parameters.
        /// </summary>
        /// <param name="parentFormName">The parentFormName.</param>
        /// <param name="comboBoxName">The comboBoxName.</param>
        /// <returns>ComboValuesContract</returns>
        public ComboValuesContract[] GetComboBoxItems(string parentFormName, string comboBoxName)
        {
            // No category or schema check applies here; both names only need to be non-empty.
            if (string.IsNullOrEmpty(parentFormName) || string.IsNullOrEmpty(comboBoxName))
            {
                string message = "There are no fields specified to perform required operation.";
                log.DebugFormat(message);
                // The InvalidInputFault is created without a Message, so the text exists only in
                // the FaultReason.
                throw new FaultException<InvalidInputFault>(new InvalidInputFault(), new FaultReason(message));
            }
            Dictionary<string, List<ComboBoxRowItem>> dicComboValues;
            try
            {
                dicComboValues = databaseReader.GetComboBoxItems(parentFormName,comboBoxName);
            }
            catch (InvalidColumnException)
            {
                // Only InvalidColumnException is translated in this method. Any other reader
                // exception propagates unchanged.
                string message = "There are no fields specified to perform required operation.";
                log.DebugFormat(message);
                throw new FaultException<InvalidColumnFault>(new InvalidColumnFault(), new FaultReason(message));
            }
            return ConvertToComboVlauesArray(dicComboValues);
        }

        /// <summary>
        /// Turns each dictionary entry into one ComboValuesContract. The key becomes FieldName, and
        /// the Value of each ComboBoxRowItem, in list order, becomes Values. For example, {Color:
        /// [Red, Blue]} gives one contract with FieldName Color and Values [Red, Blue]. An empty
        /// dictionary gives an empty array.
        /// </summary>
        private ComboValuesContract[] ConvertToComboVlauesArray(Dictionary<string, List<ComboBoxRowItem>> dicComboValues)
        {
            List<ComboValuesContract> comboValues = new List<ComboValuesContract>();
            foreach (var field in dicComboValues)
            {
                ComboValuesContract comboValue = new ComboValuesContract();
                comboValue.FieldName = field.Key;
                List<string> fieldValues = field.Value.Select(value => value.Value).ToList();
                comboValue.Values = fieldValues.ToArray();
                comboValues.Add(comboValue);
            }

            return comboValues.ToArray();
        }
        /// <summary>
        /// Gets the keyphoto data by asset business ID.
        /// </summary>
        /// <param name="assetCategory">The category.</param>
        /// <param name="assetID">The uniqueID.</param>
        /// <returns>Associated byte array.</returns>
        /// <exception cref="System.ServiceModel.FaultException">If there are some errors, will throw SOAP fault depending on the errors were generated.</exception>
        public byte[] GetKeyPhoto(string assetCategory, string assetID)
        {
            // Uses the XML-based wrapper, not the web schema, to decide whether the category is
            // known.
            guardCategoryXmlMetaData(assetCategory);
            if (string.IsNullOrEmpty(assetID))
            {
                string message = string.IsNullOrEmpty(assetCategory) ? "No asset Id specified to find asset associated photo" : string.Format("No asset Id specified to find asset associated photo for category: {0}", assetCategory);
                log.DebugFormat(message);
                throw new FaultException<AssetNotFoundFault>(new AssetNotFoundFault(assetCategory, assetID), new FaultReason(message));
            }

            // The wrapper is fetched again so that its TableName, rather than the category name,
            // can be passed to the reader.
            IXmlBasedMetadata extendedviewInformation = metadataService.GetWrapper(assetCategory);
            byte[] keyPhoto = null;
            if (extendedviewInformation != null)
            {
                try
                {
                    DataTable dataTable = databaseReader.GetRecordsByAssetId(extendedviewInformation.TableName, new string[] { assetID });
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        // Only the first matching row is read. A KeyPhoto that is DBNull or not a
                        // byte array yields null, and so does an empty table.
                        keyPhoto = dataTable.Rows[0]["KeyPhoto"] as byte[];
                    }
                }
                catch (InvalidTableNameException)
                {
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(assetCategory), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", assetCategory)));
                }
                catch (NoCategoryFound)
                {
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(assetCategory), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", assetCategory)));
                }
            }

            // Null means no photo was found for the asset.
            return keyPhoto;
        }

        /// <summary>
        /// Gets the asset internal Id associated to asset business Id.
        /// </summary>
        /// <param name="assetCategory">The category.</param>
        /// <param name="assetID">The assetID.</param>
        /// <returns>returns a unique asset internal Id.</returns>
        /// <exception cref="System.ServiceModel.FaultException">If there are some errors, will throw SOAP fault depending on the errors were generated.</exception>
        public int GetAssetInternalIdByAssetId(string assetCategory, string assetID)
        {
            // Checks the category against the wrapper, as GetKeyPhoto does, before the asset id is
            // examined.
            guardCategoryXmlMetaData(assetCategory);

            if (string.IsNullOrEmpty(assetID))
            {
                 string message = string.IsNullOrEmpty(assetCategory) ? "No asset Id specified to find asset internal Id" : string.Format("No asset Id specified to find asset internal Id for category: {0}", assetCategory);
                 log.DebugFormat(message);
                 throw new FaultException<AssetNotFoundFault>(new AssetNotFoundFault(assetCategory, assetID), new FaultReason(message));
            }

            IXmlBasedMetadata extendedviewInformation = metadataService.GetWrapper(assetCategory);
            // Stays at -1 when no row matches or when uniqueID is not a boxed int.
            int assetInternalId = -1;
            if (extendedviewInformation != null)
            {
                try
                {
                    // Queries by the category name itself, unlike GetKeyPhoto, which uses the
                    // wrapper's TableName.
                    DataTable dataTable = databaseReader.GetRecordsByAssetId(assetCategory, new[] { assetID });
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        // The as int? cast yields null for DBNull and for any other boxed type,
                        // such as a long, so those cases also leave -1.
                        int? internalId = dataTable.Rows[0]["uniqueID"] as int?;
                        if (internalId.HasValue)
                            assetInternalId = internalId.Value;
                    }
                }
                catch (InvalidTableNameException)
                {
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(assetCategory), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", assetCategory)));
                }
                catch (NoCategoryFound)
                {
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(assetCategory), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", assetCategory)));
                }
            }

            return assetInternalId;
        }

        /// <summary>
        /// Shared precondition check. The category must be non-empty and have a web schema, and
        /// fields must be non-null and non-empty. When isFieldSchemaCheckRequired is true, every
        /// field must also exist in the schema. The checks run in that order, so the first failing
        /// check decides the fault type.
        /// </summary>
        private void guardFunctionParams(string categoryName, IEnumerable<string> fields, bool isFieldSchemaCheckRequired = false)
        {
            guardCategoryWebSchema(categoryName);
            if (fields == null || fields.Count() <= 0)
            {
                string message = "There are no fields specified to perform required operation.";
                log.DebugFormat(message);
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = message }, new FaultReason(message));
            }

            if (isFieldSchemaCheckRequired)
            {
                IWebSchema webSchema = metadataService.GetWebSchema(categoryName);
                Dictionary<string, bool> fieldItems = validateCategoryFieldNames(webSchema, fields);
                var invalidColumnFault = new InvalidColumnFault();
                foreach (KeyValuePair<string, bool> item in fieldItems.Where(fieldItem => !fieldItem.Value))
                    invalidColumnFault.InvalidColumns.Add(string.Format("{0} is not found in {1} web schema", item.Key, webSchema.Identifier));

                if (invalidColumnFault.InvalidColumns != null && invalidColumnFault.InvalidColumns.Count > 0)
                    throw new FaultException<InvalidColumnFault>(invalidColumnFault, new FaultReason("One or more fields are Invalid."));
            }
        }

        /// <summary>
        /// Validates a SearchByQuery batch item by item and throws at the first failing check, so
        /// later items are not inspected. For each item the order is: category schema, asset ids,
        /// selected columns present, selected columns known, filter names present, filter names
        /// known.
        /// </summary>
        private void guardQueryByAsserRecordsListContractQueryParams(IEnumerable<QueryByAssetRecordsListContract> queryList)
        {
            if (queryList == null || queryList.Count() <= 0)
            {
                string message = "There are no query's specified to perform required operation.";
                log.DebugFormat(message);
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = message }, new FaultReason(message));
            }

            //block checks if categoryname is provided & if that category exists in schema...
            bool isEmptyCategoryName = validateEmptyFields(queryList.Select(queryItem => queryItem.AssetCategory).ToList());
            // Every category name is checked for emptiness before any schema lookup. An empty
            // category anywhere in the list therefore faults before an unknown category that
            // appears earlier.
            if (isEmptyCategoryName)
            {
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault { Message = "One or more query(s) have not specified Asset category to perform data retrieval" },
                                                                 new FaultReason("One or more query(s) have not specified Asset category to perform data retrieval"));
            }
            
            foreach(var queryItem in queryList)
            {
                IWebSchema webSchema = metadataService.GetWebSchema(queryItem.AssetCategory);
                if (webSchema == null)
                {
                    // This CategoryNotFoundFault is built without the category name, which appears
                    // only in the reason text.
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", queryItem.AssetCategory)));
                }
                //block checks if AssetIds are provided...
                bool isEmptyAssetId = validateEmptyFields(queryItem.AssetIds, false);
                // Faults on a null or empty id list, and on any id that is null, empty or "0".
                if (isEmptyAssetId)
                {
                    var errorMessage = string.IsNullOrEmpty(queryItem.AssetCategory) ? "One or more query(s) have not specified Asset Id to perform data retrieval." 
                        : string.Format("One or more query(s) for category: {0} have not specified Asset Id to perform data retrieval", queryItem.AssetCategory);

                    throw new FaultException<AssetNotFoundFault>(new AssetNotFoundFault(queryItem.AssetCategory, string.Empty),
                                                                     new FaultReason(errorMessage));
                }

                //block checks if SelectedAssetColumns are provided...
                bool isEmpty = validateEmptyFields(queryItem.SelectedAssetColumns);
                // Missing or empty SelectedAssetColumns are rejected before their names are
                // checked against the schema.
                if (isEmpty)
                {
                    var errorMessage = string.Format("There are no columns specified to be returned in created Asset records for category : {0}.", queryItem.AssetCategory);
                    throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = errorMessage }, new FaultReason(errorMessage));
                }

                //block checks if AssetCategory in query is valid against AssetSchema XML...
                Dictionary<string, bool> selectedAssetColumnsItems = validateCategoryFieldNames(webSchema, queryItem.SelectedAssetColumns);
                // Each unknown column becomes one message. A repeated name is reported once
                // because the map is keyed by field name.
                var invalidColumnFault = new InvalidColumnFault();
                //block to grab all invalid colums and pass them in case multiple columns are provided
                foreach (KeyValuePair<string, bool> item in selectedAssetColumnsItems.Where(searchCriteriaItem => !searchCriteriaItem.Value))
                {
                    string invaidFieldMessage = string.Format("{0} is not found in {1} web schema", item.Key, webSchema.Identifier);
                    invalidColumnFault.InvalidColumns.Add(invaidFieldMessage);
                }

                if (invalidColumnFault.InvalidColumns != null && invalidColumnFault.InvalidColumns.Count > 0)
                    throw new FaultException<InvalidColumnFault>(invalidColumnFault, new FaultReason("One or more SelectedAssetColumns fields in query are Invalid."));

                //block checks if FieldValuePairContract are valid (check for empty fields)...
                bool isEmptyFieldValuePairContractFields = validateEmptyFields(queryItem.Filter.Select(fieldValuePairItem => fieldValuePairItem.FieldName).ToList());
                // A filter with no pairs counts as empty, because validateEmptyFields returns true
                // for an empty list. Every query therefore needs at least one named filter pair.
                if (isEmptyFieldValuePairContractFields)
                {
                    string errorMessage = string.Format("Query having Category: {0} have one or more empty Field-Value pairs; please specify fields to perform required operation.", queryItem.AssetCategory);
                    throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = errorMessage }, new FaultReason(errorMessage));
                }

                //block checks if FieldValuePairContract are valid against AssetSchema XML...
                Dictionary<string, bool> selectedFieldValueItems = validateCategoryFieldNames(webSchema, queryItem.Filter);
                // A new fault object keeps filter errors separate from the column report built
                // above.
                invalidColumnFault = new InvalidColumnFault();
                //block to grab all invalid colums and pass them in case multiple columns are provided
                foreach (KeyValuePair<string, bool> item in selectedFieldValueItems.Where(searchCriteriaItem => !searchCriteriaItem.Value))
                {
                    string invaidFieldMessage = string.Format("{0} is not found in {1} web schema", item.Key, webSchema.Identifier);
                    invalidColumnFault.InvalidColumns.Add(invaidFieldMessage);
                }

                if (invalidColumnFault.InvalidColumns != null && invalidColumnFault.InvalidColumns.Count > 0)
                    throw new FaultException<InvalidColumnFault>(invalidColumnFault, new FaultReason("One or more field-value pair fields in query are Invalid."));
            }
        }

        /// <summary>
        /// Returns true when the input counts as missing: a null or empty sequence, or any entry
        /// that is null, empty or equal to "0". It stops at the first such entry. For example,
        /// [Name, ""] returns true and [Name, Owner] returns false.
        /// </summary>
        private bool validateEmptyFields(IEnumerable<string> fieldsTobeValidated, bool isIntZeroValueAllowed = true)
        {
            if (fieldsTobeValidated == null)
            {
                return true;
            }

            if (!fieldsTobeValidated.Any())
            {
                return true;
            }

            foreach (var field in fieldsTobeValidated)
            {
                if (isIntZeroValueAllowed && string.IsNullOrEmpty(field))
                {
                    return true;
                }
                else if (string.IsNullOrEmpty(field) || field == "0")
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Throws CategoryEmptyFault for a null or empty name and CategoryNotFoundFault when the
        /// metadata service has no web schema for it. It returns only after GetWebSchema has given
        /// a non-null schema for that name.
        /// </summary>
        private void guardCategoryWebSchema(string categoryName)
        {
            if (string.IsNullOrEmpty(categoryName))
            {
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault { Message = "There is no Asset category specified in query to perform required operation" },
                                                                 new FaultReason("There is no Asset category specified in query to perform required operation"));
            }

            IWebSchema webSchema = metadataService.GetWebSchema(categoryName);
            if (webSchema == null)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
            }
        }

        /// <summary>
        /// Performs the same checks as guardCategoryWebSchema but against GetWrapper, which the key
        /// photo and internal id lookups depend on.
        /// </summary>
        private void guardCategoryXmlMetaData(string categoryName)
        {
            if (string.IsNullOrEmpty(categoryName))
            {
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault { Message = "There is no Asset category specified in query to perform required operation" },
                                                                 new FaultReason("There is no Asset category specified in query to perform required operation"));
            }

            IXmlBasedMetadata xmlBasedMetadata = metadataService.GetWrapper(categoryName);
            if (xmlBasedMetadata == null)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(categoryName), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", categoryName)));
            }
        }

        /// <summary>
        /// Validates a GetRecordsByAssetId batch entry by entry and stops at the first failure. The
        /// order is: category present and known, asset id present, RequiredFields present, then
        /// every RequiredFields name known to the schema.
        /// </summary>
        private void guardQueryByAsserRecordContractQueryParams(IEnumerable<QueryByAssetRecordContract> query)
        {
            if (query == null || !query.Any())
            {
                string message = "There is no query(s) specified to perform required operation.";
                log.DebugFormat(message);
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = message }, new FaultReason(message));
            }

            //block checks if categoryname is provided & if that category exists in schema...
            foreach (QueryByAssetRecordContract queryItem in query)
            {
                if (string.IsNullOrEmpty(queryItem.AssetCategory))
                {
                    throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault { Message = "There is no Asset category specified in query to perform data retrieval" },
                                                                 new FaultReason("There is no Asset category specified in query to perform data retrieval"));
                }
            
                IWebSchema webSchema = metadataService.GetWebSchema(queryItem.AssetCategory);
                if (webSchema == null)
                {
                    // This fault is also built without the category name, which appears only in
                    // the reason text.
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", queryItem.AssetCategory)));
                }

                //block checks if AssetId is provided...
                if (string.IsNullOrEmpty(queryItem.AssetId))
                {
                    string message = string.IsNullOrEmpty(queryItem.AssetCategory) ? "No asset Id specified to perform data retrieval" : string.Format("No asset Id specified to perform data retrieval for category: {0}", queryItem.AssetCategory);

                    throw new FaultException<AssetNotFoundFault>(new AssetNotFoundFault(queryItem.AssetCategory, queryItem.AssetId),
                                                                     new FaultReason(message));
                }

                //block checks if RequiredFields are provided...
                bool isEmpty = validateEmptyFields(queryItem.RequiredFields, true);
                // An empty RequiredFields list, or any name in it that is null, empty or "0",
                // rejects the entry.
                if (isEmpty)
                {
                    var errorMessage = string.Format("There are no RequiredFields for category : {0}.", queryItem.AssetCategory);
                    throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = errorMessage }, new FaultReason(errorMessage));
                }

                //block checks if AssetCategory in query is valid against AssetSchema XML...
                Dictionary<string, bool> selectedAssetColumnsItems = validateCategoryFieldNames(webSchema, queryItem.RequiredFields);
                var invalidColumnFault = new InvalidColumnFault();
                //block to grab all invalid colums and pass them in case multiple columns are provided
                foreach (KeyValuePair<string, bool> item in selectedAssetColumnsItems.Where(searchCriteriaItem => !searchCriteriaItem.Value))
                {
                    string invaidFieldMessage = string.Format("{0} is not found in {1} web schema", item.Key, webSchema.Identifier);
                    invalidColumnFault.InvalidColumns.Add(invaidFieldMessage);
                }

                // Every unknown required field of this entry is listed in one fault before any
                // later entry is checked.
                if (invalidColumnFault.InvalidColumns != null && invalidColumnFault.InvalidColumns.Count > 0)
                    throw new FaultException<InvalidColumnFault>(invalidColumnFault, new FaultReason("One or more require fields are Invalid."));
            }
        }

        /// <summary>
        /// Maps each distinct filter field name to whether the web schema knows it, logging a
        /// warning for every unknown occurrence. A null schema yields an empty map, which callers
        /// read as having no invalid fields.
        /// </summary>
        private Dictionary<string, bool> validateCategoryFieldNames(IWebSchema webSchema, IEnumerable<FieldValuePairContract> fieldValuePairContracts)
        {
                Dictionary<string, bool> mapSearchCriteria = new Dictionary<string, bool>();
                if (webSchema != null)
                {
                    foreach (var fieldValuePairContract in fieldValuePairContracts)
                    {
                        string fieldName = fieldValuePairContract.FieldName;
                        if (webSchema.GetField(fieldValuePairContract.FieldName) == null)
                        {
                            string message = string.Format("{0} is not found in {1} web schema", fieldName, webSchema.Identifier);
                            log.Warn(message);
                            // Keeps one entry per name, and an entry marked false stays false.
                            if (mapSearchCriteria.ContainsKey(fieldName) && mapSearchCriteria[fieldName])
                                mapSearchCriteria[fieldName] = false;
                            else if (!mapSearchCriteria.ContainsKey(fieldName))
                                mapSearchCriteria.Add(fieldName, false);
                        }
                        else if (!mapSearchCriteria.ContainsKey(fieldName))
                        {
                            mapSearchCriteria.Add(fieldName, true);
                        }
                    }
                }
                return mapSearchCriteria;
        }

        /// <summary>
        /// Version for plain name lists, used for column lists and by getValidFieldNames. For
        /// example, [Name, Bogus, Name] gives {Name: true, Bogus: false}.
        /// </summary>
        private Dictionary<string, bool> validateCategoryFieldNames(IWebSchema webSchema, IEnumerable<string> fieldNames)
        {
            Dictionary<string, bool> mapSearchCriteria = new Dictionary<string, bool>();
            if (webSchema != null)
            {
                foreach (string fieldName in fieldNames)
                {
                    if (webSchema.GetField(fieldName) == null)
                    {
                        string message = string.Format("{0} is not found in {1} web schema", fieldName, webSchema.Identifier);
                        log.Warn(message);
                        if (mapSearchCriteria.ContainsKey(fieldName) && mapSearchCriteria[fieldName])
                            mapSearchCriteria[fieldName] = false;
                        else if (!mapSearchCriteria.ContainsKey(fieldName))
                            mapSearchCriteria.Add(fieldName, false);
                    }
                    else if (!mapSearchCriteria.ContainsKey(fieldName))
                        mapSearchCriteria.Add(fieldName, true);
                }
            }
            return mapSearchCriteria;
        }

        /// <summary>
        /// Builds the projection list and maps each row through DataHelper.ToAssetRecord with it.
        /// With isIgnoreInvalidFields true, unknown names are dropped and duplicates kept. With
        /// false, getValidFieldNames drops both unknown names and duplicates. requiredFields not
        /// already present are appended without validation. A category with no web schema gives an
        /// empty result and a warning instead of a fault.
        /// </summary>
        private IEnumerable<AssetRecordContract> createAssetRecords(string categoryName, IEnumerable<string> fieldNames, IEnumerable<DataRow> rows, bool isIgnoreInvalidFields = true, IEnumerable<string> requiredFields = null)
        {
            IWebSchema webSchema = metadataService.GetWebSchema(categoryName);
            if (webSchema == null)
            {
                log.WarnFormat("Category with name '{0}' is not enabled for web service.", categoryName);
                return new AssetRecordContract[] { };
            }
            var validFieldNames = isIgnoreInvalidFields ? getValidFieldNamesIgnoreOtherwise(webSchema, fieldNames)
                                                    : getValidFieldNames(webSchema, fieldNames);

            var combinedFieldList = validFieldNames.ToList();
            if (requiredFields != null)
                combinedFieldList.AddRange(requiredFields.Where(field=>!validFieldNames.Contains(field)));

            // The mapping is a lazy Select over rows, so ToAssetRecord runs only when the caller
            // enumerates the result.
            return rows.Select(dataRow => DataHelper.ToAssetRecord(dataRow, categoryName, combinedFieldList));
        }

        /// <summary>
        /// Returns only the names the schema knows, each one once. For example, [Name, Bogus, Name]
        /// gives [Name].
        /// </summary>
        private IEnumerable<string> getValidFieldNames(IWebSchema webSchema, IEnumerable<string> fieldNames)
        {
            var fields = validateCategoryFieldNames(webSchema, fieldNames);

            var webSchemaFields = fields.Where(searchCriteriaItem => searchCriteriaItem.Value)
                                                                        .Select(fieldItem => fieldItem.Key).ToList();
            return webSchemaFields;
        }

        /// <summary>
        /// Keeps input order and duplicates, and drops only names the schema lacks, after a
        /// warning. For example, [Name, Bogus, Name] gives [Name, Name]. Both the schema and the
        /// name list must be non-null.
        /// </summary>
        private IEnumerable<string> getValidFieldNamesIgnoreOtherwise(IWebSchema webSchema, IEnumerable<string> fieldNames)
        {
            var webSchemaFields = new List<string>();
            foreach (var fieldName in fieldNames)
            {
                if (webSchema.GetField(fieldName) == null)
                {
                    string message = string.Format("{0} is not found in {1} web schema", fieldName, webSchema.Identifier);
                    log.Warn(message);
                }
                else
                    webSchemaFields.Add(fieldName);
            }
            return webSchemaFields;
        }
    }
}
