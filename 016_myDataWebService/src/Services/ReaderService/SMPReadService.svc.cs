/*
 * Validates a user's per-category asset filters and resolves which asset records each filter
 * permits. It caches those records in the shared `_userSpecificPermittedAssetData` field, then
 * fetches SMP entities or counts for the permitted asset IDs. Calls must run in order:
 * GuardUserSpecificSmpEntities builds a dictionary keyed by asset category.
 * CreateWorkspaceSpecificAssetLookupTable turns each entry into a criterion identifier and fills
 * or refreshes the cache under it. FilterSmpEntityItems or FilterSmpEntityItemsCount then read the
 * cache by those identifiers and delegate to overloads that take a schema and asset ID list.
 * Invalid input is reported as FaultException with typed fault contracts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.Linq;
using myDataWebService.Data;
using myDataWebService.Data.Parameter_ReturnValueContracts;
using myDataWebService.Data.FaultContracts;
using myDataWebService.Data.Exceptions;
using myDataWebService.Engine;
using myDataWebService.Engine.SelviLia;
using System.Data.SqlClient;
using log4net;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace myDataWebService.Services.ReaderService
{
    public partial class SMPReadService
    {
        /// <summary>
        /// Validates the user specific criteria and the entity filter input, throwing a fault for invalid input
        /// </summary>
        /// <param name="entityFilterType">Filter-type specifies whether the returning values are closed/outstanding/number of outstanding entities</param>
        /// <param name="userContactId">User-contact-id for which  outstanding entities are required.</param>
        /// <param name="criteria">Asset Category and Filter-Condition for fetching asset-Ids which are allowed to user.</param>
        /// <param name="isCountOrEntities">Indicates if input contracts are for Count or Entities</param>
        /// <param name="fromDate">Outstanding-date specifies the date from which outstanding value should be calculated</param>
        /// <param name="numberOfItems">Number-of-items which will be copied to the list of ScheduledMaintenanceContract which is returned,  Returns all entity
        ///  values available in database if the param is less than or equal to zero.</param>
        /// <returns>User-acccessible-criteria against which user specific data to be fetched from database.</returns>
        private Dictionary<string, SearchTermsContract[]> GuardUserSpecificSmpEntities(EntityFilterType entityFilterType, int userContactId, IEnumerable<UserRestrictedAssetDataFilter> criteria,
                                                                                         bool isCountOrEntities, DateTime? fromDate = null, int numberOfItems = 0)
        {
            // Keyed by asset category identifier; a value may be null when the filter carried no
            // search criteria, which later means "all records of that category".
            Dictionary<string, SearchTermsContract[]> licensedAssetCategorySpecificAssetDataFilterCriteria = new Dictionary<string, SearchTermsContract[]>();
            // The user check comes before any criteria are read, so a missing user is reported
            // even when the criteria are also invalid.
            if (userContactId <= 0)
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault() { Message = "No User ID is specified to perform required operation." },
                                                            new FaultReason("No User is specified to perform required operation"));
            }
            // `criteria` must not be null, since foreach over null throws. An empty sequence skips
            // the loop, so only the date and count checks below apply and an empty dictionary is
            // returned.
            foreach (var userRestrictedAssetDataFilter in criteria)
            {
                if (string.IsNullOrEmpty(userRestrictedAssetDataFilter.AssetCategoryIdentifier))
                {
                    throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault() { Message = "One or more asset category(s) is not specified for User specific permissions criteria." },
                                                                     new FaultReason("One or more asset category(s) is not specified for User specific permissions criteria."));
                }

                // A null schema is treated as the category not being enabled for the web service.
                // It is logged as a warning before the fault is raised.
                var webSchema = _metadataService.GetWebSchema(userRestrictedAssetDataFilter.AssetCategoryIdentifier);
                if (webSchema == null)
                {
                    var errorMessage = string.Format("Category with name '{0}' is not enabled for web service.", userRestrictedAssetDataFilter.AssetCategoryIdentifier);
                    log.Warn(errorMessage);
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(), new FaultReason(errorMessage));
                }

                // Null or empty search criteria are accepted without field checks, so a category
                // filter can be given with no conditions at all.
                if (userRestrictedAssetDataFilter.AssetDataSearchFilteringCriteria != null &&
                    userRestrictedAssetDataFilter.AssetDataSearchFilteringCriteria.Any())
                {
                    //Check if there are any empty 'fieldname's to filter
                    bool blankFieldsExist =
                        ValidateEmptyFields((from searchTermsContract in userRestrictedAssetDataFilter.AssetDataSearchFilteringCriteria
                                             select searchTermsContract.FieldName).ToList(), true);

                    // The blank-field check runs before GuardInvalidFields, so empty field names
                    // produce this InvalidInputFault rather than an invalid-field fault.
                    if (blankFieldsExist)
                    {
                        string exceptionMessage;
                        if (string.IsNullOrEmpty(userRestrictedAssetDataFilter.AssetCategoryIdentifier))
                        {
                            exceptionMessage = "One or more criteria have not specified Field name to perform data retrieval.";
                        }
                        else
                        {
                            exceptionMessage = string.Format("One or more criteria for category: {0} have not specified Field-name to perform data retrieval", userRestrictedAssetDataFilter.AssetCategoryIdentifier);
                        }
                        throw new FaultException<InvalidInputFault>(new InvalidInputFault() { Message = exceptionMessage }, new FaultReason(exceptionMessage));
                    }

                    // Checks the criteria's field names against the category's web schema; it is
                    // called only when criteria exist.
                    GuardInvalidFields(userRestrictedAssetDataFilter.AssetCategoryIdentifier,
                                       userRestrictedAssetDataFilter.AssetDataSearchFilteringCriteria, webSchema);
                }

                // When the same category appears more than once, only the first entry's criteria
                // are kept. Later duplicates are still validated above but otherwise ignored.
                if (!licensedAssetCategorySpecificAssetDataFilterCriteria.ContainsKey(userRestrictedAssetDataFilter.AssetCategoryIdentifier))
                {
                    licensedAssetCategorySpecificAssetDataFilterCriteria.Add(userRestrictedAssetDataFilter.AssetCategoryIdentifier,
                                                                             userRestrictedAssetDataFilter.AssetDataSearchFilteringCriteria);
                }
            }

            // The date and item-count checks run after all categories are validated, so category
            // faults take precedence over them. The date is required only for OUTSTANDING;
            // DateTime.MinValue counts as missing.
            if (entityFilterType == EntityFilterType.OUTSTANDING && (fromDate == null || fromDate == DateTime.MinValue))
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault() { Message = "Outstanding date must me specified." },
                                                            new FaultReason("Invalid date to calculate outstanding items."));
            }

            // Checked only for entity listings, not counts. Zero is allowed here and, per the
            // parameter description, means return everything.
            if (!isCountOrEntities && numberOfItems < 0)
            {
                throw new FaultException<InvalidInputFault>
                    (new InvalidInputFault() { Message = "Number of Items to return should not be negative" },
                     new FaultReason("Number of Items to return should not be negative"));
            }
            return licensedAssetCategorySpecificAssetDataFilterCriteria;
        }

        /// <summary>
        /// Turns each category's criteria into a criterion identifier and makes sure the shared
        /// cache holds permitted asset data under that identifier. It returns the distinct
        /// identifiers in first-seen order, which callers pass to FilterSmpEntityItems or
        /// FilterSmpEntityItemsCount.
        /// </summary>
        List<String> CreateWorkspaceSpecificAssetLookupTable(Dictionary<string, SearchTermsContract[]> licensedAssetCategorySpecificAssetDataFilterCriteria)
        {
            List<string> workspaceSpecificCriteria = new List<string>();

            foreach (var licensedAssetCategorySpecificAssetDataFilterCriterion in licensedAssetCategorySpecificAssetDataFilterCriteria)
            {
                // The schema is looked up again because the dictionary holds only category names,
                // and GetWorkspaceSpecificPermittedAssetData needs the schema itself.
                IWebSchema webSchema = _metadataService.GetWebSchema(licensedAssetCategorySpecificAssetDataFilterCriterion.Key);
                if (webSchema == null)
                {
                    var errorMessage = string.Format("Category with name '{0}' is not enabled for web service.", licensedAssetCategorySpecificAssetDataFilterCriterion.Key);
                    log.Warn(errorMessage);
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(), new FaultReason(errorMessage));
                }

                string workspaceSpecificCriterionIdentifier = CreateWorkspaceSpecificCriteriaIdentifier(licensedAssetCategorySpecificAssetDataFilterCriterion.Key,
                                                                                                         licensedAssetCategorySpecificAssetDataFilterCriterion.Value);
                // Two categories whose criteria yield the same identifier produce only one entry
                // in the returned list.
                if (!workspaceSpecificCriteria.Contains(workspaceSpecificCriterionIdentifier))
                {
                    workspaceSpecificCriteria.Add(workspaceSpecificCriterionIdentifier);
                }

                // Creates the cache on first use with this identifier's data; later iterations
                // then fall into the branches below.
                if (_userSpecificPermittedAssetData == null)
                {
                    _userSpecificPermittedAssetData =
                        new WorkspaceSpecificAssetInfo(workspaceSpecificCriterionIdentifier, GetWorkspaceSpecificPermittedAssetData(webSchema,
                                                                                        licensedAssetCategorySpecificAssetDataFilterCriterion.Value));

                }
                else if (_userSpecificPermittedAssetData.WorkspaceSpecificPermittedAssetRecords.Count > 0 &&
                    _userSpecificPermittedAssetData.WorkspaceSpecificPermittedAssetRecords.ContainsKey(workspaceSpecificCriterionIdentifier))
                {
                    // Existing cached data is reused unless any entry under this identifier is
                    // flagged RefreshRequired. In that case the whole list for the identifier is
                    // reloaded from the database.
                    List<IWorkspaceSpecificAssetData> workspaceSpecificPermittedAssetDataList = _userSpecificPermittedAssetData.WorkspaceSpecificPermittedAssetRecords[workspaceSpecificCriterionIdentifier];
                    if (workspaceSpecificPermittedAssetDataList.Any(item => item.RefreshRequired == true))
                    {
                        _userSpecificPermittedAssetData.WorkspaceSpecificPermittedAssetRecords[workspaceSpecificCriterionIdentifier] =
                            GetWorkspaceSpecificPermittedAssetData(webSchema,
                                                                   licensedAssetCategorySpecificAssetDataFilterCriterion.Value);
                    }
                }
                else if (!_userSpecificPermittedAssetData.WorkspaceSpecificPermittedAssetRecords.ContainsKey(workspaceSpecificCriterionIdentifier))
                {
                    // Adds data for an identifier not yet cached. An empty cache dictionary also
                    // lands here, because the previous branch requires a count above zero. An
                    // identifier that is present and not flagged for refresh keeps its cached data
                    // untouched.
                    _userSpecificPermittedAssetData.WorkspaceSpecificPermittedAssetRecords.Add(workspaceSpecificCriterionIdentifier,GetWorkspaceSpecificPermittedAssetData(webSchema,
                                                                                                                                                              licensedAssetCategorySpecificAssetDataFilterCriterion.Value));
                }
            }
            return workspaceSpecificCriteria;
        }

        /// <summary>
        /// Loads the records a category's criteria permit and wraps them in one
        /// WorkspaceSpecificAssetData, returned as a single-element list. Only the identity fields
        /// (unique ID, timestamp, asset ID and name) are kept for each record.
        /// </summary>
        List<IWorkspaceSpecificAssetData> GetWorkspaceSpecificPermittedAssetData(IWebSchema webSchema, SearchTermsContract[] criteria)
        {
            List<IWorkspaceSpecificAssetData> permittedAssetRecords = new List<IWorkspaceSpecificAssetData>();
            // These four fields are what the permission cache needs; FilterSmpEntityItems later
            // reads "assetID" from the built records.
            string[] workspaceSpecificAssetFields = { "uniqueID", "_Timestamp", "assetID", "assetName" };
            try
            {
                // Drops any of the four names the schema does not define and maps the rest to the
                // schema's field names. For example, if the schema has no "_Timestamp" field, only
                // three fields are copied into each record.
                List<string> lstFieldsToFetch =
                     workspaceSpecificAssetFields.Select(field => webSchema.GetField(field))
                                                     .Where((fieldToAdd => fieldToAdd!= null)).
                                                                Select((fieldToAdd => fieldToAdd.FieldName)).ToList();

                // With criteria, only matching rows are permitted. With null or empty criteria,
                // every record of the category is permitted, read with the four raw field names.
                if (criteria != null && criteria.Any())
                {
                    // The records are materialised with ToList inside the using block, so they are
                    // built before the DataTable is disposed.
                    using (DataTable workspaceSpecificAssetRows = _databaseReader.Search(webSchema.Identifier, criteria))
                    {
                        //Create asset records
                        var assetRecords = CreateAssetRecords(webSchema.Identifier, lstFieldsToFetch, workspaceSpecificAssetRows.Rows.Cast<DataRow>(), false).ToList();
                        var assetReferenceData = new WorkspaceSpecificAssetData(webSchema.Identifier, assetRecords);
                        if (!permittedAssetRecords.Contains(assetReferenceData))
                        {
                            permittedAssetRecords.Add(assetReferenceData);
                        }
                    }
                }
                else
                {
                    using (DataTable workspaceSpecificAssetRows = _databaseReader.GetAllRecords(webSchema.Identifier,
                                                                                           workspaceSpecificAssetFields))
                    {
                        //Create asset records
                        var assetRecords = CreateAssetRecords(webSchema.Identifier, lstFieldsToFetch,
                                                              workspaceSpecificAssetRows.Rows.Cast<DataRow>(), false).ToList();
                        var assetReferenceData = new WorkspaceSpecificAssetData(webSchema.Identifier, assetRecords);
                        if (!permittedAssetRecords.Contains(assetReferenceData))
                        {
                            permittedAssetRecords.Add(assetReferenceData);
                        }
                    }
                }
            }
            catch (InvalidTableNameException)
            {
                // Database-side "unknown table" and "no category" errors are both reported to the
                // client as the category not being enabled. Any other exception propagates
                // unchanged.
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(webSchema.Identifier), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", webSchema.Identifier)));
            }
            catch (NoCategoryFound)
            {
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(webSchema.Identifier), new FaultReason(string.Format("Category with name '{0}' is not enabled for web service.", webSchema.Identifier)));
            }
            catch (InvalidColumnException)
            {
                // A column error from the reader is reported as missing fields, logged at debug
                // level, and returned as InvalidInputFault.
                var message = "There are no fields specified to perform required operation.";
                log.DebugFormat(message);
                throw new FaultException<InvalidInputFault>(new InvalidInputFault() { Message = message }, new FaultReason(message));
            }
            return permittedAssetRecords;
        }

        /// <summary>
        /// Gets the listing of criteria based Due and Outstanding SMP
        /// </summary>
        /// <param name="entityType">The type of Entity</param>
        /// <param name="entityFilterType">The type of Filter applied on SMPs</param>
        /// <param name="userContactId">User contact id for which entities are required</param>
        /// <param name="lstWorkspaceAssetCategoryCriteriaIdentifier">List of all the workspace specific asset category specific criteria identifier</param>
        /// <param name="fromDate">Outstanding date which defines the due/outstanding planned maintenance tasks from this date onwards</param>
        /// <param name="numberOfItems">Number of the items to return</param>
        /// <returns>Maintenance entities based on the supplied parameters</returns>
        SMPEntityResponseContract[] FilterSmpEntityItems(EntityType entityType, EntityFilterType entityFilterType, int userContactId,
                                               IEnumerable<string> lstWorkspaceAssetCategoryCriteriaIdentifier, 
                                               DateTime? fromDate, int numberOfItems)
        {
            // Collects responses from every permitted category, in identifier order and then
            // cache-list order, before any sorting below.
            List<SMPEntityResponseContract> listOfSmpEntityResponseContracts = new List<SMPEntityResponseContract>();
            
            // If the cache was never filled or is empty, no entities are fetched and an empty
            // array is returned.
            if (_userSpecificPermittedAssetData != null && _userSpecificPermittedAssetData.WorkspaceSpecificPermittedAssetRecords.Count > 0)
            {
                foreach (var workspaceAssetCategoryCriteriaIdentifier in lstWorkspaceAssetCategoryCriteriaIdentifier)
                {
                    // Identifiers must come from CreateWorkspaceSpecificAssetLookupTable on this
                    // same cache; an unknown identifier makes the dictionary indexer throw
                    // KeyNotFoundException.
                    List<IWorkspaceSpecificAssetData> workspaceSpecificPermittedAssetDataList = _userSpecificPermittedAssetData.WorkspaceSpecificPermittedAssetRecords[workspaceAssetCategoryCriteriaIdentifier];
                    foreach (var workspaceSpecificPermittedAssetData in workspaceSpecificPermittedAssetDataList)
                    {
                        // The schema is resolved from the cached category name so the delegated
                        // overload can query that category's SMP data.
                        var webSchema = _metadataService.GetWebSchema(workspaceSpecificPermittedAssetData.AssetCategoryIdentifier);
                        // Builds the asset ID list from each record's "assetID" pair, matched by
                        // exact, case-sensitive name. Records without that pair are skipped. For
                        // example, records with asset IDs 7 and 9 plus one lacking the field give
                        // ["7", "9"].
                        var assetIds = workspaceSpecificPermittedAssetData.PermittedAssetRecords.Select(assetRecord =>
                            assetRecord.ValuePairs.FirstOrDefault(item => item.FieldName.Equals("assetID")))
                            .Where(fieldValuePairContract => fieldValuePairContract != null)
                            .Select(fieldValuePairContract => fieldValuePairContract.FieldValue.ToString()).ToList();
                        log.Info(string.Format("Fetching SMP entities for asset category: {0} and Asset ID(s): [{1}]", workspaceSpecificPermittedAssetData.AssetCategoryIdentifier, string.Join(",", assetIds.ToArray())));
                        // The count flag passed down is true only for the COMPLETED
                        // filter type.
                        var smpEntityContracts = FilterSmpEntityItems(entityType, entityFilterType, userContactId.ToString(), webSchema, assetIds, (entityFilterType == EntityFilterType.COMPLETED),
                            fromDate, numberOfItems);
                        // Null or empty results from a category add nothing, so categories without
                        // matching SMPs leave no empty response behind.
                        if (smpEntityContracts != null && smpEntityContracts.Any())
                        {
                            listOfSmpEntityResponseContracts.AddRange(smpEntityContracts);
                        }
                    }
                }
            }

            // This applies only to workspace entities and only when there is more than one
            // response contract. COMPLETED is ordered by completed date, and every other
            // filter type by scheduled end date.
            if (entityType == EntityType.ALL_SMP_ENTITIES && listOfSmpEntityResponseContracts.Count > 1)
            {
                // Flattens every response's custom contracts into one list and sorts it. OrderBy
                // is stable, so items with equal dates keep their collection order.
                List<EntityCustomResponseContract> allEntityCustomResponseContracts =
                    entityFilterType == (EntityFilterType.COMPLETED) ? 
                    listOfSmpEntityResponseContracts.SelectMany(entityCustomResponseContract => entityCustomResponseContract.CustomResponseContracts).
                    OrderBy(item => item.EntityCompletedDate).ToList() :
                    listOfSmpEntityResponseContracts.SelectMany(entityCustomResponseContract => entityCustomResponseContract.CustomResponseContracts).
                    OrderBy(item => item.EntityScheduledEndDate).ToList();

                List<SMPEntityResponseContract> lstOrderedSmpEntityResponseContracts = new List<SMPEntityResponseContract>();
                // Rebuilds the list so each sorted custom contract gets its own response, tagged
                // with the entity and filter type of the response it came from. Example: A{a1 day
                // 3} and B{b1 day 1, b2 day 5} become [B{b1}, A{a1}, B{b2}].
                foreach (var contractItem in allEntityCustomResponseContracts)
                {
                    lstOrderedSmpEntityResponseContracts.AddRange(
                        (listOfSmpEntityResponseContracts.Select(entityContract =>
                                     new {entityContract, 
                                         customContracts =
                                         entityContract.CustomResponseContracts.Where(customContract =>
                                                                                      customContract == contractItem).ToList()}))
                            .Where(a => a.customContracts.Any())
                            .Select(a => new SMPEntityResponseContract(a.entityContract.EntityType, a.entityContract.EntityFilterType,
                                                                       a.customContracts.ToArray())));
                }
                // The reordered list replaces the original, so callers receive one custom contract
                // per response in date order.
                listOfSmpEntityResponseContracts = lstOrderedSmpEntityResponseContracts;
            }
            // Otherwise, contracts are in identifier order, then in category order within each identifier.
            return listOfSmpEntityResponseContracts.ToArray();
        }

        /// <summary>
        /// Gets the listing of criteria based Due and Outstanding SMP Count
        /// </summary>
        /// <param name="entityType">The type of Entity</param>
        /// <param name="entityFilterType">The type of Filter applied on SMPs</param>
        /// <param name="userContactId">User contact id for which entities are required</param>
        /// <param name="lstWorkspaceAssetCategoryCriteriaIdentifier">List of all the workspace specific asset category specific criteria identifier</param>
        /// <param name="fromDate">Outstanding date which defines the due/outstanding planned maintenance tasks from this date onwards</param>
        /// <returns>Maintenance count containing total number of outstanding entities based on the supplied parameters</returns>
        SMPEntityCountContract FilterSmpEntityItemsCount(EntityType entityType, EntityFilterType entityFilterType, int userContactId,
                                               IEnumerable<string> lstWorkspaceAssetCategoryCriteriaIdentifier,
                                               DateTime? fromDate = null)
        {
            // Mirrors FilterSmpEntityItems but adds up per-category counts instead of collecting
            // entities. The same cache precondition applies to the identifiers passed in.
            var totalEntityCount = 0;
            // With no cached permitted data the total stays zero, and a count contract with zero
            // is still returned.
            if (_userSpecificPermittedAssetData != null && _userSpecificPermittedAssetData.WorkspaceSpecificPermittedAssetRecords.Count > 0)
            {
                foreach (var workspaceAssetCategoryCriteriaIdentifier in lstWorkspaceAssetCategoryCriteriaIdentifier)
                {
                    // An identifier missing from the cache throws KeyNotFoundException, as in
                    // FilterSmpEntityItems.
                    List<IWorkspaceSpecificAssetData> workspaceSpecificPermittedAssetDataList = _userSpecificPermittedAssetData.WorkspaceSpecificPermittedAssetRecords[workspaceAssetCategoryCriteriaIdentifier];
                    foreach (var workspaceSpecificPermittedAssetData in workspaceSpecificPermittedAssetDataList)
                    {
                        var webSchema = _metadataService.GetWebSchema(workspaceSpecificPermittedAssetData.AssetCategoryIdentifier);
                        // Asset IDs are built exactly as in FilterSmpEntityItems: records lacking
                        // an "assetID" pair are skipped.
                        var assetIds = workspaceSpecificPermittedAssetData.PermittedAssetRecords.Select(assetRecord =>
                            assetRecord.ValuePairs.FirstOrDefault(item => item.FieldName.Equals("assetID")))
                            .Where(fieldValuePairContract => fieldValuePairContract != null)
                            .Select(fieldValuePairContract => fieldValuePairContract.FieldValue.ToString()).ToList();
                        log.Info(string.Format("Fetching SMP entities for asset category: {0} and Asset ID(s): [{1}]", workspaceSpecificPermittedAssetData.AssetCategoryIdentifier, string.Join(",", assetIds.ToArray())));
                        // Each category's count is added to the running total. No item limit is
                        // passed, so counts cover all matching entities from the given date.
                        totalEntityCount += FilterSmpEntityItemsCount(entityType, entityFilterType, userContactId.ToString(), webSchema, assetIds, (entityFilterType == EntityFilterType.COMPLETED),
                            fromDate);
                    }
                }
            }
            // The total is wrapped with the requested entity and filter types so the caller can
            // tell which query the number answers.
            return new SMPEntityCountContract(entityType, entityFilterType, totalEntityCount);
        }
    }
}
