/*
 * Queries three kinds of records tied to assets of one category: customer requests,
 * inspection-asset links and work items. It uses XPO criteria and serves other parts of
 * SMPReadService. Each method opens its own UnitOfWork and builds a base criterion from the
 * category and an open or closed condition. It may then AND in a user contact and a set of asset
 * IDs, loads the matching objects, and sorts them in memory by a date chosen from the filter type.
 * A positive numberOfItems keeps only that many items after sorting, while zero or less keeps all.
 * The last two methods also turn their results into CustomerRequestItemContract objects through
 * SMPHelper.GenerateCustomerRequestItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using myDataWebService.Engine;
using myDataWebService.Data;
using myDataWebService.Engine.SelviLia;
using myDataWebService.Engine.SelviLia.Metadata;
using MyData.MyWork.Entity.XPO;

namespace myDataWebService.Services.ReaderService
{
    public partial class SMPReadService
    {

        /// <summary>
        /// Returns open or closed customer requests in the schema's asset category, optionally
        /// limited to one assignee and to given asset IDs. Returns null when the filter type is not
        /// COMPLETED, OVERDUE or OUTSTANDING.
        /// </summary>
        private List<CustomerRequest> GetUserSpecificCustomerRequests(EntityFilterType entityFilterType, string userContactId, IWebSchema webSchema,
            IEnumerable<string> assetIDs, bool isCompleted, int numberOfItems = 0)
        {
            // A new UnitOfWork scopes the session to this one query and is disposed when the
            // method returns.
            using (UnitOfWork sessionProvider = new UnitOfWork())
            {
                // Assets[...] is an XPO collection condition, true when at least one related asset
                // has the category given by webSchema.Identifier; isCompleted picks closed (true)
                // or open (false) requests.
                CriteriaOperator operatorClause1 = CriteriaOperator.Parse("Assets[AssetCategory = ?] AND IsClosed = ?", webSchema.Identifier, isCompleted);
                CriteriaOperator criteriaOperator;
                // A null or empty contact ID adds no assignee condition, so requests for every
                // assignee pass.
                if (!string.IsNullOrEmpty(userContactId))
                {
                    criteriaOperator = new GroupOperator(GroupOperatorType.And, operatorClause1, CriteriaOperator.Parse("AssignedTo = ?", userContactId));
                }
                else
                {
                    criteriaOperator = operatorClause1;
                }

                // Asset IDs are not part of this criterion; the loaded collection is matched
                // against them in memory below.
                XPCollection<CustomerRequest> customerRequests = new XPCollection<CustomerRequest>(sessionProvider, criteriaOperator);
                // Keyed by CustomerRequestID so that a request linked to several matching assets
                // is kept only once.
                IDictionary<int, CustomerRequest> matchedCustomerRequestItems = new Dictionary<int, CustomerRequest>();

                // A request is kept if any of its assets has an AssetID equal to any given ID. For
                // example, a request with assets A1 and A2, checked against {A2, A3}, is added
                // once through A2.
                if (assetIDs != null && assetIDs.Any())
                {
                    foreach (CustomerRequest customerRequest in customerRequests)
                    {
                        foreach (WorkManagementAsset workManagementAsset in customerRequest.Assets)
                        {
                            foreach (string orgAssetID in assetIDs)
                            {
                                // string.Equals is ordinal and case-sensitive. The ContainsKey
                                // check avoids a duplicate-key exception when a second asset or ID
                                // matches the same request.
                                if (workManagementAsset.AssetID.Equals(orgAssetID) && !matchedCustomerRequestItems.ContainsKey(customerRequest.CustomerRequestID))
                                    matchedCustomerRequestItems.Add(customerRequest.CustomerRequestID, customerRequest);
                            }
                        }
                    }
                }
                else
                {
                    // With no asset IDs every loaded request is kept; the ContainsKey guard only
                    // matters if the collection yields the same ID twice.
                    foreach (CustomerRequest customerRequest in customerRequests.Where(customerRequest => !matchedCustomerRequestItems.ContainsKey(customerRequest.CustomerRequestID)))
                    {
                        matchedCustomerRequestItems.Add(customerRequest.CustomerRequestID, customerRequest);
                    }
                }

                // Stays null unless the filter type is one of those handled below, which is how
                // the null result described above arises.
                List<CustomerRequest> customerRequestItems = null;
                if (entityFilterType == EntityFilterType.COMPLETED)
                {
                    // Completed requests come most recent CloseTime first; numberOfItems 5 keeps
                    // the five latest closures.
                    if (numberOfItems > 0)
                        customerRequestItems =
                            new List<CustomerRequest>(matchedCustomerRequestItems.Values.OrderByDescending(item =>
                                                                                                           item.CloseTime).Take(numberOfItems));
                    else
                        customerRequestItems =
                            new List<CustomerRequest>(matchedCustomerRequestItems.Values.OrderByDescending(item =>
                                                                                                           item.CloseTime));
                }
                else if (entityFilterType == EntityFilterType.OVERDUE || entityFilterType == EntityFilterType.OUTSTANDING)
                {
                    // OVERDUE and OUTSTANDING get the same contents and order here: latest
                    // InspectionDueTime first.
                    if (numberOfItems > 0)
                        customerRequestItems =
                            new List<CustomerRequest>(matchedCustomerRequestItems.Values.OrderByDescending(item =>
                                                                                                           item.
                                                                                                               InspectionDueTime)
                                                          .Take(numberOfItems));
                    else
                        customerRequestItems =
                            new List<CustomerRequest>(matchedCustomerRequestItems.Values.OrderByDescending(item =>
                                                                                                           item.
                                                                                                               InspectionDueTime));
                }

                return customerRequestItems;
            }
        }

        /// <summary>
        /// Returns inspection-asset links on assets of the schema's category, optionally limited to
        /// one inspector and to given asset IDs. Returns null when the filter type is not
        /// COMPLETED, OVERDUE or OUTSTANDING.
        /// </summary>
        private List<InspectionsAssets> GetUserSpecificInspectionItems(EntityFilterType entityFilterType, string userContactId, IWebSchema webSchema,
            IEnumerable<string> assetIDs, bool isCompleted, int numberOfItems = 0)
        {
            using (UnitOfWork sessionProvider = new UnitOfWork())
            {
                // The two conditions are complements: a link counts as completed if either
                // InspectionDate or the parent inspection's CloseTime is set, and as open only
                // when both are null.
                CriteriaOperator operatorClause1 = CriteriaOperator.Parse(isCompleted ? "Assets.AssetCategory = ? AND (InspectionDate is not null OR Inspections.CloseTime is not null)" : "Assets.AssetCategory = ? AND (InspectionDate is null AND Inspections.CloseTime is null)", webSchema.Identifier);
                CriteriaOperator criteriaOperator;
                // The user is matched as the inspector of the parent inspection, not through a
                // field of the link record itself.
                if (!string.IsNullOrEmpty(userContactId))
                {
                    criteriaOperator = new GroupOperator(GroupOperatorType.And, operatorClause1, CriteriaOperator.Parse("Inspections.Inspector = ?", userContactId));
                }
                else
                {
                    criteriaOperator = operatorClause1;
                }

                CriteriaOperator combinedOperator;

                // Unlike the customer request method, asset IDs go into the database query as an
                // IN clause, such as Assets.AssetID In ('A1', 'A2'). ToArray enumerates the
                // sequence once.
                if (assetIDs != null && assetIDs.Any())
                {
                    var assetIDsOperator = new InOperator("Assets.AssetID", assetIDs.ToArray());
                    combinedOperator = new GroupOperator(GroupOperatorType.And, criteriaOperator, assetIDsOperator);
                }
                else
                {
                    combinedOperator = criteriaOperator;
                }

                XPCollection<InspectionsAssets> inspectionsAssets = new XPCollection<InspectionsAssets>(sessionProvider, combinedOperator);

                List<InspectionsAssets> inspectionAssetItems = null;
                // Completed links come most recent InspectionDate first.
                if (entityFilterType == EntityFilterType.COMPLETED)
                {
                    if (numberOfItems > 0)
                        inspectionAssetItems =
                            inspectionsAssets.OrderByDescending(item => item.InspectionDate).Take(numberOfItems).ToList();
                    else
                        inspectionAssetItems =
                            inspectionsAssets.OrderByDescending(item => item.InspectionDate).ToList();
                }
                else if (entityFilterType == EntityFilterType.OVERDUE || entityFilterType == EntityFilterType.OUTSTANDING)
                {
                    // Open links sort ascending by the parent inspection's ScheduledDueDate, so
                    // the earliest due come first. This is the reverse direction from the customer
                    // request and work item methods.
                    if (numberOfItems > 0)
                        inspectionAssetItems =
                            inspectionsAssets.OrderBy(item => item.Inspections.ScheduledDueDate).Take(numberOfItems).ToList();
                    else
                        inspectionAssetItems =
                            inspectionsAssets.OrderBy(item => item.Inspections.ScheduledDueDate).ToList();
                }
                
                return inspectionAssetItems;
            }
        }

        /// <summary>
        /// Returns work items on assets of the schema's category, optionally for one contact and
        /// given asset IDs. Returns null when the filter type is not COMPLETED, OVERDUE or
        /// OUTSTANDING.
        /// </summary>
        private List<WorkItem> GetUserSpecificWorkItems(EntityFilterType entityFilterType, string userContactId, IWebSchema webSchema,
            IEnumerable<string> assetIDs, bool isCompleted, int numberOfItems = 0)
        {
            using (UnitOfWork sessionProvider = new UnitOfWork())
            {
                // Completion is decided only by whether CompleteDate is set.
                CriteriaOperator operatorClause1 = CriteriaOperator.Parse(isCompleted ? "AttachedAsset.AssetCategory = ? AND CompleteDate is not null " : "AttachedAsset.AssetCategory = ? AND CompleteDate is null ", webSchema.Identifier);
                CriteriaOperator criteriaOperator;
                if (!string.IsNullOrEmpty(userContactId))
                {
                    // A user matches as the item's own contact or as the work order's authorized
                    // or QA officer. The same ID fills all three placeholders, and the parsed OR
                    // group stays a single operand inside the AND.
                    criteriaOperator = new GroupOperator(GroupOperatorType.And, operatorClause1, CriteriaOperator.Parse("Contact = ? OR WorkOrder.AuthorizedOfficer = ? OR  WorkOrder.QAOfficer = ?", userContactId, userContactId, userContactId));
                }
                else
                {
                    criteriaOperator = operatorClause1;
                }

                CriteriaOperator combinedOperator;

                // Asset IDs become an IN clause on the attached asset, as in the inspection
                // method.
                if (assetIDs != null && assetIDs.Any())
                {
                    var assetIDsOperator = new InOperator("AttachedAsset.AssetID", assetIDs.ToArray());
                    combinedOperator = new GroupOperator(GroupOperatorType.And, criteriaOperator, assetIDsOperator);
                }
                else
                {
                    combinedOperator = criteriaOperator;
                }

                XPCollection<WorkItem> workItems = new XPCollection<WorkItem>(sessionProvider, combinedOperator);

                List<WorkItem> workManagementItems = null;
                // Unlike the other two methods, OVERDUE and OUTSTANDING are sorted differently
                // here.
                if (entityFilterType == EntityFilterType.COMPLETED)
                {
                    if (numberOfItems > 0)
                        workManagementItems =
                            new List<WorkItem>(workItems.OrderByDescending(i => i.CompleteDate).Take(numberOfItems));
                    else
                        workManagementItems =
                            new List<WorkItem>(workItems.OrderByDescending(i => i.CompleteDate));
                }
                else if (entityFilterType == EntityFilterType.OVERDUE)
                {
                    // Overdue items come latest DueDate first, with ties broken by earliest
                    // ScheduledEndDate. For example, two items due the same day with scheduled
                    // ends on the 3rd and the 5th list the 3rd first.
                    if (numberOfItems > 0)
                        workManagementItems =
                            new List<WorkItem>(workItems.OrderByDescending(i => i.DueDate).ThenBy(i => i.ScheduledEndDate).Take(numberOfItems));
                    else
                        workManagementItems =
                            new List<WorkItem>(workItems.OrderByDescending(i => i.DueDate).ThenBy(i => i.ScheduledEndDate));
                }
                else if (entityFilterType == EntityFilterType.OUTSTANDING)
                {
                    // Outstanding items come latest DueDate first, with no tie-breaker.
                    if (numberOfItems > 0)
                        workManagementItems =
                            new List<WorkItem>(workItems.OrderByDescending(i => i.DueDate).Take(numberOfItems));
                    else
                        workManagementItems =
                            new List<WorkItem>(workItems.OrderByDescending(i => i.DueDate));
                }

                // Null when entityFilterType is none of the three handled values.
                return workManagementItems;
            }
        }

        /// <summary>
        /// Returns customer request contracts for the category in metadata.TableName, open or
        /// closed according to isCompleted, and optionally for one asset.
        /// </summary>
        private List<CustomerRequestItemContract> GetFilteredCustomerRequest(string assetId, IXmlBasedMetadata metadata, bool isCompleted,  int numberOfItems = 0)
        {
            using (UnitOfWork sessionProvider = new UnitOfWork())
            {
                CriteriaOperator filterCriteria;
                // With an asset ID, category and ID must both hold on the same related asset,
                // because they sit inside one Assets[...] bracket.
                if (string.IsNullOrEmpty(assetId))
                    filterCriteria = CriteriaOperator.Parse("Assets[AssetCategory = ?] AND IsClosed = ?", metadata.TableName, isCompleted);
                else
                    filterCriteria = CriteriaOperator.Parse("Assets[AssetCategory = ? AND AssetID = ?] AND IsClosed = ?",
                                       metadata.TableName, assetId, isCompleted);
                XPCollection<CustomerRequest> customerRequestItems = new XPCollection<CustomerRequest>(sessionProvider,
                                            filterCriteria);

                // Sorted by most recent TimeOfReceived, then earliest InspectionDueTime. A
                // positive numberOfItems caps the count after sorting.
                var outputItems = numberOfItems > 0
                                      ? new List<CustomerRequest>(customerRequestItems
                                                                      .OrderByDescending(item => item.TimeOfReceived)
                                                                      .ThenBy(item => item.InspectionDueTime).Take(numberOfItems))
                                      : new List<CustomerRequest>(customerRequestItems
                                                                      .OrderByDescending(item => item.TimeOfReceived)
                                                                      .ThenBy(item => item.InspectionDueTime));

                var items = new List<CustomerRequestItemContract>();
                // Each contract gets metadata.Title and the passed assetId, which may be null or
                // empty, with the last flag false. With no matches an empty list is returned,
                // never null.
                if (outputItems.Count > 0)
                    items.AddRange(outputItems.Select(item => SMPHelper.GenerateCustomerRequestItem(metadata.Title, item, assetId, false)));
                return items;
            }
        }

        /// <summary>
        /// Returns customer request contracts of one category, open and closed alike. ExternalType
        /// is filtered in the query and ExternalID in memory.
        /// </summary>
        private List<CustomerRequestItemContract> GetCustomerRequestByExternalPlugin(string externalType, string externalId,
            IXmlBasedMetadata metadata, int numberOfItems = 0)
        {
            using (UnitOfWork sessionProvider = new UnitOfWork())
            {
                CriteriaOperator filterCriteria;
                // IsClosed = true OR IsClosed = false admits both open and closed requests, so
                // only the category and the optional ExternalType narrow the query.
                if (string.IsNullOrEmpty(externalType))
                    filterCriteria = CriteriaOperator.Parse("Assets[AssetCategory = ?] AND (IsClosed = ? OR IsClosed = ?)", metadata.TableName, true, false);
                else
                    filterCriteria = CriteriaOperator.Parse("Assets[AssetCategory = ?] AND ExternalType = ? AND (IsClosed = ? OR IsClosed = ?)",
                                       metadata.TableName, externalType, true, false);
                XPCollection<CustomerRequest> customerRequestItems = new XPCollection<CustomerRequest>(sessionProvider,
                                            filterCriteria);

                // The ExternalID comparison runs after loading and is exact and case-sensitive. A
                // null or empty externalId keeps every loaded request.
                var matchingCustomerRequests =
                    string.IsNullOrEmpty(externalId)
                        ? customerRequestItems.ToList()
                        : customerRequestItems.Where(item => string.Equals(item.ExternalID, externalId)).ToList();

                var outputItems = numberOfItems > 0
                                      ? new List<CustomerRequest>(matchingCustomerRequests
                                                                      .OrderByDescending(item => item.TimeOfReceived)
                                                                      .ThenBy(item => item.InspectionDueTime).Take(numberOfItems))
                                      : new List<CustomerRequest>(matchingCustomerRequests
                                                                      .OrderByDescending(item => item.TimeOfReceived)
                                                                      .ThenBy(item => item.InspectionDueTime));

                var items = new List<CustomerRequestItemContract>();
                // No asset ID applies here, so string.Empty is passed, and the last flag is true,
                // unlike in GetFilteredCustomerRequest.
                if (outputItems.Count > 0)
                    items.AddRange(
                        outputItems.Select(
                            item => SMPHelper.GenerateCustomerRequestItem(metadata.Title, item, string.Empty, true)));
                return items;
            }
        }
    }
}
