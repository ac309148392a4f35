/*
 * Answers a request for customer requests, inspection items and work items that belong to given
 * assets and match a filter such as outstanding, overdue, open or completed. GetSmpEntities
 * validates the criteria and looks up each asset category's web schema through the metadata
 * service. It then collects, per category and entity type, the results that FilterSmpEntityItems
 * gets from the per-type filter methods, and re-sorts them by date. FilterSmpEntityItemsCount
 * gives only a count for one entity type, narrowing raw retrievals with the SMPHelper outstanding
 * and overdue filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using log4net;
using myDataWebService.Audit;

using myDataWebService.Data;
using myDataWebService.Data.FaultContracts;
using myDataWebService.Data.Parameter_ReturnValueContracts;
using myDataWebService.Engine;
using myDataWebService.Engine.SelviLia;
using MyData.Core;

namespace myDataWebService.Services.ReaderService
{
    public partial class SMPReadService
    {
        #region Retrieve Active, Outstanding & Overdue Entities
        /// <summary>
        /// Validates all input before any data query, so a bad category or asset ID fails the whole
        /// request with a FaultException and returns nothing partial. With more than one resulting
        /// contract, the result is flattened and re-sorted by date. Each output contract then holds
        /// exactly one custom contract, so the caller sees a single list ordered across categories
        /// and entity types.
        /// </summary>
        internal SMPEntityResponseContract[] GetSmpEntities(EntityFilterType entityFilterType, WorkspaceRestrictedAssetDataFilter criteria, DateTime fromDate, int numberOfItems)
        {

            // Holds one schema per criteria set, in the order given. The retrieval loop below
            // walks this list, which fixes the order in which categories are queried.
            var webSchemaList = new List<IWebSchema>();
            // Maps a category identifier to its asset IDs. Only the first criteria set for a
            // category is stored, so a later set naming the same category does not add its asset
            // IDs.
            var categoryAssets = new Dictionary<string, string[]>();

            #region input validation
            // A null filter is rejected at once, before its UserRestrictedAssetResults is read.
            if (criteria == null)
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault()
                {
                    Message = "WorkspaceRestrictedAssetDataFilter cannot be null.",
                },
                     new FaultReason("Criteria cannot be null."));
            }

            IWebSchema webSchema;
            // Each criteria set must name a category and list non-empty asset IDs, and its
            // category must have a web schema. The first failure throws, and no later set is
            // checked.
            foreach (UserRestrictedAssetDataResult criteriaSet in criteria.UserRestrictedAssetResults)
            {
                if (string.IsNullOrEmpty(criteriaSet.AssetCategoryIdentifier))
                {
                    throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault
                    {

                        Message = "There is no Asset category specified to perform data retrieval",
                    }, new FaultReason("There is no Asset category specified to perform data retrieval"));
                }

                if (criteriaSet.AssetIds == null || criteriaSet.AssetIds.Length < 0)
                {
                    throw new FaultException<InvalidInputFault>(new InvalidInputFault
                    {

                        Message = "There are no Asset Id(s) specified to perform data retrieval",
                    }, new FaultReason("There are no Asset Id(s) specified to perform data retrieval"));
                }

                // A single null or empty ID rejects the whole request, not just that ID.
                foreach (string assetId in criteriaSet.AssetIds)
                {
                    if (String.IsNullOrEmpty(assetId))
                    {
                        throw new FaultException<InvalidInputFault>(
                            new InvalidInputFault
                            {
                                Message = "Invalid asset id",
                            }, new FaultReason("Invalid asset id"));
                    }
                }
                // A null schema means the category is not enabled for the web service. It is
                // logged as a warning and reported as CategoryNotFoundFault rather than
                // InvalidInputFault.
                webSchema = _metadataService.GetWebSchema(criteriaSet.AssetCategoryIdentifier);

                if (webSchema == null)
                {
                    string message = String.Format("Category with name '{0}' is not enabled for web service.", criteriaSet.AssetCategoryIdentifier);
                    log.Warn(message);
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(), new FaultReason(message));
                }
                webSchemaList.Add(webSchema);

                // Guards Dictionary.Add, which would throw on a repeated key if the same category
                // appears twice.
                if (!categoryAssets.ContainsKey(criteriaSet.AssetCategoryIdentifier))
                {
                    categoryAssets.Add(criteriaSet.AssetCategoryIdentifier, criteriaSet.AssetIds);
                }
            }
            // Only the OUTSTANDING filter needs a date here. This check runs after the category loop,
            // so category and asset faults are reported first. DateTime.MinValue is treated as
            // "not supplied".
            if (entityFilterType == EntityFilterType.OUTSTANDING &&
                (fromDate == DateTime.MinValue))
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault
                {
                    Message = "Outstanding date must me specified.",
                }, new FaultReason("Invalid date to calculate outstanding items."));
            }
            #endregion

            // The three flags turn the requested entity types into a set, so a type listed twice,
            // or also covered by ALL_SMP_ENTITIES, is still queried only once per category.
            bool customerRequestTypeIdentified = false;
            bool inspectionTypeIdentified = false;
            bool workitemTypeIdentified = false;
            // An empty EntityTypesToFilter leaves every flag false. No filter method is then
            // called, and the result is an empty array.
            foreach (var entityType in criteria.EntityTypesToFilter)
            {
                if (customerRequestTypeIdentified && inspectionTypeIdentified && workitemTypeIdentified)
                {
                    // Retrieval of data is not required for specified entity type as it's already retrieved.
                    break;
                }
                switch (entityType)
                {
                    case EntityType.CUSTOMER_REQUEST:
                        customerRequestTypeIdentified = true;
                        break;
                    case EntityType.INSPECTION_ITEM:
                        inspectionTypeIdentified = true;
                        break;
                    case EntityType.WORK_ITEM:
                        workitemTypeIdentified = true;
                        break;
                    // ALL_SMP_ENTITIES selects all three underlying types. Each is still queried
                    // separately below, not through the combined ALL_SMP_ENTITIES case of
                    // FilterSmpEntityItems.
                    case EntityType.ALL_SMP_ENTITIES:
                        customerRequestTypeIdentified = true;
                        inspectionTypeIdentified = true;
                        workitemTypeIdentified = true;
                        break;
                }
            }

            // Gathers one contract per category and selected entity type. A filter result that is
            // null is already dropped inside FilterSmpEntityItems.
            var smpEntityResponseContracts = new List<SMPEntityResponseContract>();
            foreach (var item in webSchemaList)
            {
                #region Adding Entities to contract
                // The dictionary is keyed by the identifier from the criteria, while this lookup
                // uses the schema's Identifier. A schema is only queried when the two match.
                if (categoryAssets.ContainsKey(item.Identifier))
                {
                    var categoryId = item.Identifier;
                    var assetIDs = categoryAssets[categoryId];

                    // The types are queried in a fixed order: customer request, inspection item,
                    // work item. Every call passes an empty user contact ID and isCompleted false.
                    if (customerRequestTypeIdentified)
                        smpEntityResponseContracts.AddRange(FilterSmpEntityItems(EntityType.CUSTOMER_REQUEST, entityFilterType, string.Empty,
                        item, assetIDs, false, fromDate, numberOfItems).ToList());

                    if (inspectionTypeIdentified)
                        smpEntityResponseContracts.AddRange(FilterSmpEntityItems(EntityType.INSPECTION_ITEM, entityFilterType, string.Empty,
                        item, assetIDs, false, fromDate, numberOfItems).ToList());

                    if (workitemTypeIdentified)
                        smpEntityResponseContracts.AddRange(FilterSmpEntityItems(EntityType.WORK_ITEM, entityFilterType, string.Empty,
                        item, assetIDs, false, fromDate, numberOfItems).ToList());
                }
                #endregion
            }

            // Zero or one contract is returned as built. In that case the custom contracts inside
            // the single contract keep the order the filter method gave them, and the re-sort
            // below is skipped.
            if (smpEntityResponseContracts.Count() <= 1)
                return smpEntityResponseContracts.ToArray();

            #region Sorting and Filtering
            // The OPEN filter orders by completed date, and every other filter orders by scheduled
            // end date. OrderBy is stable, so items with equal dates keep the order of their
            // categories and types.
            var responseContracts = entityFilterType == EntityFilterType.OPEN
                       ? smpEntityResponseContracts.SelectMany(entityCustomResponseContract => entityCustomResponseContract.CustomResponseContracts).OrderBy(item => item.EntityCompletedDate).ToList()
                       : smpEntityResponseContracts.SelectMany(entityCustomResponseContract => entityCustomResponseContract.CustomResponseContracts).OrderBy(item => item.EntityScheduledEndDate).ToList();

            // Example: contract A holds a1 (end day 5) and a2 (end day 1), and contract B holds b1
            // (end day 3). The sorted order is a2, b1, a1, and the output is A[a2], B[b1], A[a1].
            // Each keeps its parent's entity type and filter type.
            var responseSortedAndFilteredResult = new List<SMPEntityResponseContract>();
            // For each sorted item, every contract is scanned for custom contracts equal to it by
            // ==. The work is therefore proportional to the item count times the total number of
            // custom contracts.
            foreach (var contractItem in responseContracts)
            {
                responseSortedAndFilteredResult.AddRange(smpEntityResponseContracts
                                 .Select(entityContract => new
                                 {
                                     entityContract,
                                     customContracts = entityContract.CustomResponseContracts.Where(customContract => customContract == contractItem).ToList(),
                                 }).Where(a => a.customContracts.Any()).Select(a => new SMPEntityResponseContract(a.entityContract.EntityType,
                                 a.entityContract.EntityFilterType, a.customContracts.ToArray())));

            }
            #endregion
            // The output can hold several contracts with the same entity type, one per custom
            // contract, in sorted order.
            return responseSortedAndFilteredResult.ToArray();
        }

        /// <summary>
        /// Returns zero or one contract for a single entity type, and up to three for
        /// ALL_SMP_ENTITIES, in the order customer request, inspection, work item. A null result from
        /// a filter method is dropped, not added.
        /// </summary>
        private IEnumerable<SMPEntityResponseContract> FilterSmpEntityItems(EntityType entityType, EntityFilterType entityFilterType,
            string userContactId, IWebSchema webSchema, IEnumerable<string> assetIDs, bool isCompleted, DateTime? fromDate = null,
            int numberOfItems = 0)
        {
            // The list starts empty, so an entity type not handled by the switch gives an empty
            // result rather than null.
            IList<SMPEntityResponseContract> smpEntityResponseContracts = new List<SMPEntityResponseContract>();

            switch (entityType)
            {
                case EntityType.CUSTOMER_REQUEST:
                    {
                        SMPEntityResponseContract customerRequestResult = FilterCustomerRequests(entityFilterType, userContactId, webSchema, assetIDs, isCompleted, fromDate, numberOfItems);
                        if (customerRequestResult != null)
                        {
                            smpEntityResponseContracts.Add(customerRequestResult);
                        }
                        break;
                    }
                case EntityType.INSPECTION_ITEM:
                    {
                        SMPEntityResponseContract inspectionItemResult = FilterInspectionItems(entityFilterType, userContactId, webSchema, assetIDs, isCompleted, fromDate, numberOfItems);
                        if (inspectionItemResult != null)
                        {
                            smpEntityResponseContracts.Add(inspectionItemResult);
                        }
                        break;
                    }
                case EntityType.WORK_ITEM:
                    {
                        SMPEntityResponseContract workItemResult = FilterWorkItems(entityFilterType, userContactId, webSchema, assetIDs, isCompleted, fromDate, numberOfItems);
                        if (workItemResult != null)
                        {
                            smpEntityResponseContracts.Add(workItemResult);
                        }
                        break;
                    }
                // The three filter methods are called one after another with the same arguments.
                // Any one of them can return null without affecting the other two.
                case EntityType.ALL_SMP_ENTITIES:
                    {
                        SMPEntityResponseContract customerRequestResult = FilterCustomerRequests(entityFilterType, userContactId, webSchema, assetIDs, isCompleted, fromDate, numberOfItems);
                        if (customerRequestResult != null)
                        {
                            smpEntityResponseContracts.Add(customerRequestResult);
                        }

                        SMPEntityResponseContract inspectionItemResult = FilterInspectionItems(entityFilterType, userContactId, webSchema, assetIDs, isCompleted, fromDate, numberOfItems);
                        if (inspectionItemResult != null)
                        {
                            smpEntityResponseContracts.Add(inspectionItemResult);
                        }

                        SMPEntityResponseContract workItemsResult = FilterWorkItems(entityFilterType, userContactId, webSchema, assetIDs, isCompleted, fromDate, numberOfItems);
                        if (workItemsResult != null)
                        {
                            smpEntityResponseContracts.Add(workItemsResult);
                        }
                        break;
                    }
            }
            // An empty list, not null, is returned when no filter produced a result, so callers
            // can pass it straight to AddRange.
            return smpEntityResponseContracts;
        }

        /// <summary>
        /// Returns how many items of one entity type match the filter for the given assets.
        /// ALL_SMP_ENTITIES and any other unlisted type give 0.
        /// </summary>
        private int FilterSmpEntityItemsCount(EntityType entityType, EntityFilterType entityFilterType, string userContactId, IWebSchema webSchema,
            IEnumerable<string> assetIDs, bool isCompleted, DateTime? fromDate)
        {
            // The count stays 0 for ALL_SMP_ENTITIES and any other unlisted type, and also
            // whenever retrieval finds nothing.
            int countResult = 0;

            switch (entityType)
            {
                case EntityType.CUSTOMER_REQUEST:
                    {
                        // Retrieves the raw items for the user and assets. The narrowing for
                        // OUTSTANDING or OVERDUE is applied afterwards on the array by SMPHelper.
                        var customerRequests = GetUserSpecificCustomerRequests(entityFilterType, userContactId, webSchema, assetIDs, isCompleted, 0);
                        // A null or empty retrieval skips the switch, leaving the count at 0.
                        if (customerRequests != null && customerRequests.Count > 0)
                        {
                            IList<MyData.MyWork.Entity.XPO.CustomerRequest> retrievedCustomerRequests = new List<MyData.MyWork.Entity.XPO.CustomerRequest>();
                            // Only OUTSTANDING and OVERDUE narrow the list further. Upcoming and
                            // Completed count everything retrieved, and any other filter type
                            // leaves the list empty, so the count is 0.
                            switch (entityFilterType)
                            {
                                // The OUTSTANDING helper takes only the items, while the OVERDUE
                                // helper also needs a reference date.
                                case EntityFilterType.OUTSTANDING:
                                {
                                    retrievedCustomerRequests = SMPHelper.GetOutstandingCustomerRequestItems(customerRequests.ToArray()).ToList();
                                    break;
                                }

                                case EntityFilterType.OVERDUE:
                                {
                                    // The cast of a null nullable DateTime throws
                                    // InvalidOperationException, so callers asking for OVERDUE
                                    // must pass a non-null fromDate.
                                    retrievedCustomerRequests = SMPHelper.GetOverdueCustomerRequests(customerRequests.ToArray(),(DateTime)fromDate).ToList();
                                    break;
                                }
                                case EntityFilterType.OPEN:
                                {
                                    retrievedCustomerRequests = customerRequests.ToList();
                                    break;
                                }
                                case EntityFilterType.COMPLETED:
                                {
                                    retrievedCustomerRequests = customerRequests.ToList();
                                    break;
                                }
                            }

                            // Adding an empty list's count would give the same total, so this
                            // check does not change the result.
                            if (retrievedCustomerRequests.Count > 0)
                            {
                                countResult = countResult + retrievedCustomerRequests.Count;
                            }
                        }
                        break;
                    }
                case EntityType.INSPECTION_ITEM:
                    {
                        // Follows the same steps as the customer request case, using inspection
                        // assets and the SMPHelper inspection filters.
                        var inspectionItems = GetUserSpecificInspectionItems(entityFilterType,userContactId, webSchema, assetIDs, isCompleted, 0);
                        if (inspectionItems != null && inspectionItems.Count > 0)
                        {
                            IList<MyData.MyWork.Entity.XPO.InspectionsAssets> retrievedInspections = new List<MyData.MyWork.Entity.XPO.InspectionsAssets>();
                            // As with customer requests, the OVERDUE case casts fromDate, so it
                            // must not be null there.
                            switch (entityFilterType)
                            {
                                case EntityFilterType.OUTSTANDING:
                                {
                                    retrievedInspections = SMPHelper.GetOutstandingInspectionAssets(inspectionItems.ToArray()).ToList();
                                    }
                                    break;
                                case EntityFilterType.OVERDUE:
                                {
                                    retrievedInspections = SMPHelper.GetOverdueInspectionAssets(inspectionItems.ToArray(), (DateTime)fromDate).ToList();
                                    }
                                    break;
                                case EntityFilterType.OPEN:
                                    {
                                        retrievedInspections = inspectionItems.ToList();
                                    }
                                    break;
                                case EntityFilterType.COMPLETED:
                                    {
                                        retrievedInspections = inspectionItems.ToList();
                                    }
                                    break;
                            }

                            if (retrievedInspections.Count > 0)
                            {
                                countResult = countResult + retrievedInspections.Count;
                            }
                        }
                        break;
                    }
                case EntityType.WORK_ITEM:
                    {
                        // Follows the same steps with work items. Unlike the two cases above, this
                        // branch has no null check before Count is read.
                        var workItems = GetUserSpecificWorkItems(entityFilterType, userContactId, webSchema, assetIDs, isCompleted, 0);
                        if (workItems.Count > 0)
                        {
                            IList<MyData.MyWork.Entity.XPO.WorkItem> retrievedWorkItems = new List<MyData.MyWork.Entity.XPO.WorkItem>();
                            // OPEN and COMPLETED count every retrieved work item. OUTSTANDING and
                            // OVERDUE count only what SMPHelper keeps.
                            switch (entityFilterType)
                            {
                                case EntityFilterType.OUTSTANDING:
                                    {
                                        retrievedWorkItems = SMPHelper.GetOutstandingWorkItems(workItems.ToArray()).ToList();
                                    }
                                    break;
                                case EntityFilterType.OVERDUE:
                                    {
                                        retrievedWorkItems = SMPHelper.GetOverdueWorkItems(workItems.ToArray(), (DateTime)fromDate).ToList();
                                    }
                                    break;
                                case EntityFilterType.OPEN:
                                    {
                                        retrievedWorkItems = workItems.ToList();

                                    }
                                    break;
                                case EntityFilterType.COMPLETED:
                                    {
                                        retrievedWorkItems = workItems.ToList();
                                    }
                                    break;
                            }

                            if (retrievedWorkItems.Count > 0)
                            {
                                countResult = countResult + retrievedWorkItems.Count;
                            }
                        }
                        break;
                    }
            }
            // The count covers only the one entity type asked for. At most one case adds to
            // countResult.
            return countResult;
        }

        #endregion
    }
}
