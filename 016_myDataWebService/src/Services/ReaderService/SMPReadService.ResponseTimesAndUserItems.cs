/*
 * Serves read-only lookups for a WCF service: single and latest comments, the contact list,
 * checklists for an asset category, service response times, and per-user lists and counts of
 * customer requests, inspection items and work items. Each method checks its input first and
 * raises typed FaultExceptions that clients can catch through their fault contracts. It then opens
 * a short-lived XPO UnitOfWork or calls the shared helpers and maps the results to contract
 * objects. Category-based methods resolve the category with _metadataService.GetWrapper and use
 * the wrapper's TableName in XPO criteria, but pass the category name itself to MyWorkUtility. The
 * user-specific methods always make three calls in order: GuardUserSpecificSmpEntities, then
 * CreateWorkspaceSpecificAssetLookupTable on its result, then FilterSmpEntityItems or
 * FilterSmpEntityItemsCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.Components.Contact;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Toolkit;
using myDataWebService.Data;
using myDataWebService.Data.FaultContracts;
using myDataWebService.Data.Parameter_ReturnValueContracts;
using myDataWebService.Data.SMPContracts;
using myDataWebService.Engine;

namespace myDataWebService.Services.ReaderService
{
    #region Reader Service SMP extension methods

    public partial class SMPReadService
    {
        #region Comments

        /// <summary>
        /// Gets the comment by comment id
        /// </summary>
        /// <param name="commentId">The comment id</param>
        /// <returns>Comment Contract</returns>
        internal CommentContract GetCommentById(Int32 commentId)
        {
            // Zero is rejected along with negative ids. A positive id that matches no row is not
            // an error and makes the method return null.
            if (commentId <= 0)
            {
                // The typed detail lets a WCF client with a matching fault contract catch
                // InvalidInputFault. The FaultReason supplies the text of the SOAP fault.
                throw new FaultException<InvalidInputFault>(
                    new InvalidInputFault {Message = "Comment Id should not be negative"},
                    new FaultReason("Comment Id should not be negative"));
            }
            var commentItems = new List<CommentContract>();
            using (var uow = new UnitOfWork())
            {
                // The "?" placeholder binds commentId as a query parameter rather than splicing it
                // into the criteria text.
                var comment = new XPCollection(uow, typeof (WorkComments),
                                                           CriteriaOperator.Parse("ID = ?", commentId));
                // The collection is untyped, so the query's range variable casts each element to
                // WorkComments. Mapping runs inside the using block, while the session that loaded
                // the objects is still open.
                commentItems.AddRange(from WorkComments workComment in comment
                                      select SMPHelper.GenerateCommentItem(workComment));
                // Only the first mapped comment is returned; any further matches are dropped. The
                // unit of work is disposed when the return leaves the using block.
                return commentItems.FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets the last added comment
        /// </summary>
        /// <returns>Comment Contract</returns>
        internal CommentContract GetLastComment()
        {
            using (var uow = new UnitOfWork())
            {
                // The "ID <> 0" criteria leaves out rows with id zero. The ordering below runs in
                // memory over this collection, so every comment with a non-zero id is loaded to
                // find the highest one.
                var comment = new XPCollection<WorkComments>(uow, CriteriaOperator.Parse("ID <> 0"));
                // The highest ID is taken as the last added comment. With no comments,
                // FirstOrDefault yields null, and that null is what GenerateCommentItem receives.
                return SMPHelper.GenerateCommentItem(
                    comment.OrderByDescending(item => item.ID).FirstOrDefault());
            }
        }

        #endregion Comments

        #region Contacts

        /// <summary>
        /// Returns a collection of Contacts
        /// </summary>
        /// <returns>Contact Contract Collection</returns>
        internal ContactContract[] GetContacts(bool isActiveOnly = false)
        {
            var returnList = new List<ContactContract>();
            // The placeholder entry is added before any lookup and regardless of isActiveOnly. The
            // result therefore always has at least one entry, even when the locator returns no
            // contacts.
            var unassignedContact = new ContactContract {FirstName = "Unassigned", LastName = "", ID = "0"};
            returnList.Add(unassignedContact);
            // With isActiveOnly, contacts flagged IsDeleted are removed. Otherwise deleted
            // contacts are returned too. Retrieve is called in either branch.
            var contacts = isActiveOnly
                               ? MyDataContactLocator.Instance.Retrieve().Where(c => !c.IsDeleted).ToList()
                               : MyDataContactLocator.Instance.Retrieve().ToList();
            foreach (var contact in contacts)
            {
                var contactItem = new ContactContract();
                // The contract ID is a string, filled from EntryID, which matches the "0" given to
                // the placeholder above.
                contactItem.ID = contact.EntryID;
                contactItem.Code = contact.Code;
                contactItem.FirstName = contact.Firstname;
                contactItem.LastName = contact.Surname;
                returnList.Add(contactItem);
            }
            // Sorting uses each contract's ToString. The Unassigned entry is not pinned first; it
            // lands wherever its ToString sorts among the real contacts.
            return returnList.OrderBy(item => item.ToString()).ToArray();
        }

        #endregion Contacts

        #region CheckList

        /// <summary>
        /// Gets the check lists based on the asset category provided
        /// </summary>
        /// <param name="assetCategory">The Asset category</param>
        /// <param name="numberOfItems">The number of items to return</param>
        /// <returns>CheckList Contract Collection</returns>
        internal CheckListContract[] GetCheckList(string assetCategory, Int32 numberOfItems = 0)
        {
            // Both null and "" are rejected. A whitespace-only category passes this check and
            // reaches the metadata lookup.
            if (string.IsNullOrEmpty(assetCategory))
            {
                throw new FaultException<CategoryEmptyFault>(
                    new CategoryEmptyFault {Message = "There is no Asset category specified to perform data retrieval"},
                    new FaultReason("There is no Asset category specified to perform data retrieval"));
            }
            // Zero is the default and means no limit. Only negative counts are refused.
            if (numberOfItems < 0)
            {
                throw new FaultException<InvalidInputFault>(
                    new InvalidInputFault { Message = "Number of Items to return should not be negative" },
                    new FaultReason("Number of Items to return should not be negative"));
            }
            // GetWrapper returning null is treated as a category not enabled for the web service.
            // A warning is logged before the fault is raised.
            var assetMetadata = _metadataService.GetWrapper(assetCategory);
            if (assetMetadata == null)
            {
                var message = string.Format("Category with name '{0}' is not enabled for web service.", assetCategory);
                log.Warn(message);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(), new FaultReason(message));
            }

            var checkListItems = new List<CheckListContract>();
            using (var uow = new UnitOfWork())
            {
                // Checklist rows are matched on the metadata's TableName, not on the category name
                // the caller passed in.
                var criteria = CriteriaOperator.Parse("AssetCategory = ?", assetMetadata.TableName);
                var checkList = new XPCollection<Checklist>(uow, criteria);
                // The limit is applied before sorting. For example, with 5 checklists and
                // numberOfItems = 2, the two taken are the first two in collection order. Those
                // two are then sorted by Name, so they need not be the first two alphabetically.
                var checkListCriteriaCollection = numberOfItems > 0
                                                      ? checkList.Take(numberOfItems).ToList()
                                                      : checkList.ToList();
                // When nothing matched, the list stays empty and an empty array is returned rather
                // than null.
                if (checkListCriteriaCollection.Count > 0)
                {
                    checkListItems.AddRange(from checkListItem in checkListCriteriaCollection
                                            select SMPHelper.GenerateCheckListItem(checkListItem));
                }
            }
            return checkListItems.OrderBy(item => item.Name).ToArray();
        }

        #endregion CheckList

        #region ResponseTimes

        /// <summary>
        /// Given an asset category, defect name, asset hierarchy and local priority, 
        /// optionally returns the service response time that matches the 4,
        /// if no response time matches returns null.
        /// </summary>
        /// <param name="assetCategory">Asset Category</param>
        /// <param name="defectName">Defect Name</param>
        /// <param name="hierarchy">Asset Hierarchy</param>
        /// <param name="localPriorityFactor">Local Priority</param>
        /// <returns>Optional Tiemspan, null if not known</returns>
        /// <exception cref="FaultException{CategoryEmptyFault}">Category is either not specified or blank</exception>
        /// <exception cref="FaultException{CategoryNotFoundFault}">Category does not exist</exception>
        internal TimeSpan? GetResponseTime(string assetCategory, string defectName, string hierarchy, string localPriorityFactor)
        {
            // Uses the same category checks as GetCheckList, and the same faults.
            if (string.IsNullOrEmpty(assetCategory))
            {
                throw new FaultException<CategoryEmptyFault>(
                    new CategoryEmptyFault { Message = "There is no Asset category specified to perform data retrieval" },
                    new FaultReason("There is no Asset category specified to perform data retrieval"));
            }
            var assetMetadata = _metadataService.GetWrapper(assetCategory);
            if (assetMetadata == null)
            {
                var message = string.Format("Category with name '{0}' is not enabled for web service.", assetCategory);
                log.Warn(message);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(), new FaultReason(message));
            }

            using (var uow = new UnitOfWork())
            {
                ChecklistDefectItem defectItem = null;
                // The defect is found by walking DefectGroup.Checklist.AssetCategory to the
                // category's TableName and matching the defect Name exactly.
                var defectItemCriteria = CriteriaOperator.Parse(
                    "DefectGroup.Checklist.AssetCategory = ? AND Name = ?",
                    assetMetadata.TableName, defectName);
                var defectItems = new XPCollection<ChecklistDefectItem>(uow, defectItemCriteria);
                // When no defect matches, defectItem stays null and is still passed on. The
                // response-time lookup then runs without a defect item instead of failing here.
                if (defectItems.Count > 0)
                {
                    defectItem = defectItems.FirstOrDefault();
                }

                // The original category name is passed here, while the defect query above used
                // TableName.
                var responseTime = MyWorkUtility.GetResponseTime(assetCategory, defectItem, hierarchy, localPriorityFactor);
                // A missing match becomes a null TimeSpan. Otherwise the matched entry's TimeSpan
                // is returned.
                return responseTime == null ? (TimeSpan?)null : responseTime.TimeSpan;
            }
        }

        /// <summary>
        /// Given an asset category, return a collection of Response Times that match the asset category.
        /// </summary>
        /// <param name="assetCategory">Asset Category</param>
        /// <returns>Return Collecton of Response Times that match the asset category</returns>
        /// <exception cref="FaultException{CategoryEmptyFault}">Category is either not specified or blank</exception>
        /// <exception cref="FaultException{CategoryNotFoundFault}">Category does not exist</exception>
        internal ResponseTimesContract[] GetResponseTimes(string assetCategory)
        {
            if (string.IsNullOrEmpty(assetCategory))
            {
                throw new FaultException<CategoryEmptyFault>(
                    new CategoryEmptyFault {Message = "There is no Asset category specified to perform data retrieval"},
                    new FaultReason("There is no Asset category specified to perform data retrieval"));
            }
            var assetMetadata = _metadataService.GetWrapper(assetCategory);
            if (assetMetadata == null)
            {
                var message = string.Format("Category with name '{0}' is not enabled for web service.", assetCategory);
                log.Warn(message);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(), new FaultReason(message));
            }

            // The category is validated above, but the lookup itself is done by name through
            // MyWorkUtility.
            var serviceLevelResponseTimes = MyWorkUtility.GetResponseTimes(assetCategory);
            // DefectItem.Name is read directly. Every entry returned by GetResponseTimes therefore
            // needs a non-null DefectItem, or the projection throws a NullReferenceException.
            return serviceLevelResponseTimes.Select(serviceLevelResponseTime => new ResponseTimesContract
                                                                      {
                                                                          AssetCategory = serviceLevelResponseTime.AssetCategory,
                                                                          DefectName = serviceLevelResponseTime.DefectItem.Name,
                                                                          Hierarchy = serviceLevelResponseTime.Hierarchy,
                                                                          LocalPriority = serviceLevelResponseTime.LocalPriorityFactor,
                                                                          ResponseTime = serviceLevelResponseTime.TimeSpan
                                                                      }).ToArray();
        }

        /// <summary>
        /// Given an asset category, defect name, asset hierarchy and local priority, 
        /// optionally returns the service response time that matches the 4,
        /// if no response time matches returns null.
        /// </summary>
        /// <returns>WorkItemRecordContract</returns>
        /// <exception cref="FaultException{CategoryEmptyFault}">Category is either not specified or blank</exception>
        /// <exception cref="FaultException{CategoryNotFoundFault}">Category does not exist</exception>
        /// <exception cref="FaultException{AssetNotFoundFault}">Asset does not exist</exception>
        internal WorkItemRecordContract CalculateResponseTime(WorkItemRecordContract  workItemRecordContract)
        {
            // The contract is both input and output. The method writes AssociatedAssetDisposed,
            // ResponseTime and DueDate into it and returns the same instance.
            if (string.IsNullOrEmpty(workItemRecordContract.AssetCategory))
            {
                throw new FaultException<CategoryEmptyFault>(
                    new CategoryEmptyFault { Message = "There is no Asset category specified to perform data retrieval" },
                    new FaultReason("There is no Asset category specified to perform data retrieval"));
            }
            var assetMetadata = _metadataService.GetWrapper(workItemRecordContract.AssetCategory);
            if (assetMetadata == null)
            {
                var message = string.Format("Category with name '{0}' is not enabled for web service.", workItemRecordContract.AssetCategory);
                log.Warn(message);
                // Unlike the other methods, an unknown or disabled category here raises
                // AssetNotFoundFault, carrying both the category and the AssetID.
                throw new FaultException<AssetNotFoundFault>(new AssetNotFoundFault(workItemRecordContract.AssetCategory, workItemRecordContract.AssetID), new FaultReason(message));
            }

            using (var uow = new UnitOfWork())
            {
                // The hierarchy stays empty when the asset record has no "hierarchy" field. The
                // empty string is then what the response-time lookup receives.
                var hierarchy = string.Empty;
                // Get the hierarchy for the asset, if any.
                { // Scope for temporary variables
                    const string identifier = "assetID";
                    // Only these two fields are requested when the asset rows are turned into
                    // records; "hierarchy" is read back from the record below.
                    var assetIds = new[]
                                       {
                                           identifier,
                                           "hierarchy"
                                       };
                    // Rows are read for the single AssetID on the contract. The returned table is
                    // disposed at the end of this block.
                    using (var assetData = _databaseReader.GetRecordsByAssetId(workItemRecordContract.AssetCategory, new[] { workItemRecordContract.AssetID }))
                    {
                        var webschema = _metadataService.GetWebSchema(workItemRecordContract.AssetCategory);
                        // The web schema's identifier drives how the rows become asset records.
                        // Only the first record is used if several come back.
                        var assetRecord =
                            CreateAssetRecords(webschema.Identifier, assetIds, assetData.Rows.Cast<System.Data.DataRow>(), false)
                            .FirstOrDefault();
                        // An AssetID with no matching row raises CategoryNotFoundFault. No
                        // response time or due date is computed in that case.
                        if (assetRecord == null)
                        {
                            var errMessage =
                                string.Format("No asset Id specified to find associated image for category: {0}",
                                              workItemRecordContract.AssetCategory);
                            log.Warn(errMessage);
                            throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(),
                                                                            new FaultReason(errMessage));

                        }

                        // The disposed flag is copied onto the contract before any response-time
                        // work, so it is set even when no response time is found.
                        workItemRecordContract.AssociatedAssetDisposed = assetRecord.IsDisposed;

                        // The field name must equal "hierarchy" exactly, matching the name
                        // requested in assetIds.
                        var hierarchyData =
                            assetRecord.ValuePairs.FirstOrDefault(v => v.FieldName == "hierarchy");

                        if (hierarchyData != null)
                        {
                            hierarchy = hierarchyData.FieldValue.ToString();
                        }
                    }
                }

                ChecklistDefectItem defectItem = null;
                // Uses the same defect lookup as GetResponseTime, keyed on the contract's
                // DefectType.
                var defectItemCriteria = CriteriaOperator.Parse(
                    "DefectGroup.Checklist.AssetCategory = ? AND Name = ?",
                    assetMetadata.TableName, workItemRecordContract.DefectType);
                var defectItems = new XPCollection<ChecklistDefectItem>(uow, defectItemCriteria);
                if (defectItems.Count > 0)
                {
                    defectItem = defectItems.FirstOrDefault();
                }

                var responseTime = MyWorkUtility.GetResponseTime(workItemRecordContract.AssetCategory, defectItem, hierarchy,
                                                         workItemRecordContract.LocalPriority);
                // When no response time matches, ResponseTime is left as the caller sent it. A
                // value supplied by the caller therefore still feeds the due date below.
                if(responseTime != null)
                {
                    workItemRecordContract.ResponseTime = responseTime.TimeSpan;
                }
                // The due date is InspectionDate plus ResponseTime. For example, an inspection at
                // 09:00 on day 1 with a response time of 2 days 4 hours gives a due date of 13:00
                // on day 3.
                if(workItemRecordContract.InspectionDate.HasValue
                    && workItemRecordContract.ResponseTime.HasValue)
                {
                    workItemRecordContract.DueDate = workItemRecordContract.InspectionDate.Value.Add(
                        workItemRecordContract.ResponseTime.Value);
                }
                else
                {
                    // If either value is missing, any DueDate the caller sent is cleared rather
                    // than kept.
                    workItemRecordContract.DueDate = null;
                }

                return workItemRecordContract;
            }
        }

        #endregion ResponseTimes

        #region User Specific SMP Entities

        /// <summary>
        /// Get User Specific Outstanding Customer Requests Contract Collection
        /// </summary>
        /// <param name="userContactId">UserId</param>
        /// <param name="criteria">Search criteria</param>
        /// <param name="fromDate">From Date</param>
        /// <param name="numberOfItems">Number of items to return</param>
        /// <returns>SMP Entity Response Contract Collection</returns>
        internal SMPEntityResponseContract[] GetUserSpecificOutstandingCustomerRequests(Int32 userContactId,
                                                                                                    UserRestrictedAssetDataFilter[] criteria,
                                                                                                    DateTime fromDate,
                                                                                                    Int32 numberOfItems = 0)
        {
            // The same fromDate and numberOfItems are passed to both the guard step and the final
            // filter. The false argument matches what the other list methods pass, while the count
            // method passes true.
            var assetTableLookup = CreateWorkspaceSpecificAssetLookupTable(GuardUserSpecificSmpEntities(EntityFilterType.OUTSTANDING, userContactId, criteria, false, fromDate, numberOfItems));

            return FilterSmpEntityItems(EntityType.CUSTOMER_REQUEST, EntityFilterType.OUTSTANDING, userContactId, assetTableLookup, fromDate, numberOfItems);
        }

        /// <summary>
        /// Get User Specific Outstanding Inspection Items Collection
        /// </summary>
        /// <param name="userContactId">UserId</param>
        /// <param name="criteria">Search criteria</param>
        /// <param name="fromDate">From Date</param>
        /// <param name="numberOfItems">Number of items to return</param>
        /// <param name="overDue">Over due flag</param>
        /// <returns>SMP Entity Response Contract Collection</returns>
        internal SMPEntityResponseContract[] GetUserSpecificOutstandingInspectionItems(Int32 userContactId,
                                                                                    UserRestrictedAssetDataFilter[] criteria,
                                                                                    DateTime fromDate,
                                                                                    Int32 numberOfItems = 0,
                                                                                    Boolean overDue = false)
        {
            // Passing overDue = true makes this method behave like
            // GetUserSpecificOverdueInspectionItems.
            var filterType = overDue ? EntityFilterType.OVERDUE : EntityFilterType.OUTSTANDING;
            var assetTableLookup = CreateWorkspaceSpecificAssetLookupTable(GuardUserSpecificSmpEntities(filterType, userContactId, criteria, false, fromDate, numberOfItems));

            return FilterSmpEntityItems(EntityType.INSPECTION_ITEM, filterType, userContactId, assetTableLookup, fromDate, numberOfItems);
        }

        /// <summary>
        /// Get User Specific Outstanding Work Items Collection
        /// </summary>
        /// <param name="userContactId">UserId</param>
        /// <param name="criteria">Search criteria</param>
        /// <param name="fromDate">From Date</param>
        /// <param name="numberOfItems">Number of items to return</param>
        /// <param name="overDue">Over due flag</param>
        /// <returns>SMP Entity Response Contract Collection</returns>
        internal SMPEntityResponseContract[] GetUserSpecificOutstandingWorkItems(Int32 userContactId,
                                                                                    UserRestrictedAssetDataFilter[] criteria,
                                                                                    DateTime fromDate,
                                                                                    Int32 numberOfItems = 0,
                                                                                    Boolean overDue = false)
        {
            // Passing overDue = true makes this method behave like
            // GetUserSpecificOverdueWorkItems.
            var filterType = overDue ? EntityFilterType.OVERDUE : EntityFilterType.OUTSTANDING;
            var assetTableLookup = CreateWorkspaceSpecificAssetLookupTable(GuardUserSpecificSmpEntities(filterType, userContactId, criteria, false, fromDate, numberOfItems));

            return FilterSmpEntityItems(EntityType.WORK_ITEM, filterType, userContactId, assetTableLookup, fromDate, numberOfItems);
        }

        /// <summary>
        /// Get User Specific Over Due Inspection Items Collection
        /// </summary>
        /// <param name="userContactId">UserId</param>
        /// <param name="criteria">Search criteria</param>
        /// <param name="fromDate">From Date</param>
        /// <param name="numberOfItems">Number of items to return</param>
        /// <returns>SMP Entity Response Contract Collection</returns>
        internal SMPEntityResponseContract[] GetUserSpecificOverdueInspectionItems(Int32 userContactId,
                                                                                    UserRestrictedAssetDataFilter[] criteria,
                                                                                    DateTime fromDate,
                                                                                    Int32 numberOfItems = 0)
        {
            // The filter type is fixed to OVERDUE and used for both the guard step and the filter
            // step.
            var assetTableLookup = CreateWorkspaceSpecificAssetLookupTable(GuardUserSpecificSmpEntities(EntityFilterType.OVERDUE, userContactId, criteria, false,  fromDate, numberOfItems));

            return FilterSmpEntityItems(EntityType.INSPECTION_ITEM, EntityFilterType.OVERDUE, userContactId, assetTableLookup, fromDate, numberOfItems);
        }

        /// <summary>
        /// Get User Specific Over Due Work Items Collection
        /// </summary>
        /// <param name="userContactId">UserId</param>
        /// <param name="criteria">Search criteria</param>
        /// <param name="fromDate">From Date</param>
        /// <param name="numberOfItems">Number of items to return</param>
        /// <returns>SMP Entity Response Contract Collection</returns>
        internal SMPEntityResponseContract[] GetUserSpecificOverdueWorkItems(Int32 userContactId,
                                                                                    UserRestrictedAssetDataFilter[] criteria,
                                                                                    DateTime fromDate,
                                                                                    Int32 numberOfItems = 0)
        {
            // Work items use the same OVERDUE flow as the overdue inspection method.
            var assetTableLookup = CreateWorkspaceSpecificAssetLookupTable(GuardUserSpecificSmpEntities(EntityFilterType.OVERDUE, userContactId, criteria, false, fromDate, numberOfItems));

            return FilterSmpEntityItems(EntityType.WORK_ITEM, EntityFilterType.OVERDUE, userContactId, assetTableLookup, fromDate, numberOfItems);
        }

        /// <summary>
        /// Get User Specific Outstanding Inspection Items Collection
        /// </summary>
        /// <param name="userContactId">UserId</param>
        /// <param name="criteria">Search criteria</param>
        /// <param name="fromDate">From Date</param>
        /// <returns>SMP Entity Response Contract Collection</returns>
        internal SMPEntityCountContract[] GetUserSpecificOverdueSmpEntitiesCount(Int32 userContactId,
                                                                                    WorkspaceRestrictedAssetDataFilter criteria,
                                                                                    DateTime fromDate)
        {
            // Counts are appended in a fixed order whatever order the types were requested in. For
            // example, [WORK_ITEM, CUSTOMER_REQUEST] yields three entries: the request count, then
            // overdue work, then outstanding work.
            IList<SMPEntityCountContract> returnList = new List<SMPEntityCountContract>();

            // Two lookup tables are built. The overdue one is built without fromDate and the
            // outstanding one with it, and both pass true to the guard step.
            var assetTableLookupOverDue = CreateWorkspaceSpecificAssetLookupTable(GuardUserSpecificSmpEntities(EntityFilterType.OVERDUE, userContactId, criteria.UserRestrictedAssetDataFilters, true));
            var assetTableLookupStatus = CreateWorkspaceSpecificAssetLookupTable(GuardUserSpecificSmpEntities(EntityFilterType.OUTSTANDING, userContactId, criteria.UserRestrictedAssetDataFilters, true, fromDate));

            var requestsDone = false;
            var inspectionsDone = false;
            var workDone = false;

            // Only the distinct kinds requested matter; the loop stops early once all three flags
            // are set, and ALL_SMP_ENTITIES sets all three at once. An empty EntityTypesToFilter
            // yields an empty result array.
            foreach (var entity in criteria.EntityTypesToFilter)
            {
                if (requestsDone && inspectionsDone && workDone)
                {
                    break;
                }

                // There is no default branch, so any other EntityType value is ignored and adds no
                // count.
                switch (entity)
                {
                    case EntityType.CUSTOMER_REQUEST:
                        requestsDone = true;
                        break;
                    case EntityType.INSPECTION_ITEM:
                        inspectionsDone = true;
                        break;
                    case EntityType.WORK_ITEM:
                        workDone = true;
                        break;
                    case EntityType.ALL_SMP_ENTITIES:
                        requestsDone = true;
                        inspectionsDone = true;
                        workDone = true;
                        break;
                }
            }

            if (requestsDone)
            {
                // Customer requests get a single OUTSTANDING count, built from the overdue lookup
                // table rather than the outstanding one.
                returnList.Add(FilterSmpEntityItemsCount(EntityType.CUSTOMER_REQUEST, EntityFilterType.OUTSTANDING, userContactId, assetTableLookupOverDue, fromDate));
            }

            if (inspectionsDone)
            {
                // Inspections add two entries, overdue then outstanding, each counted against its
                // own lookup table.
                returnList.Add(FilterSmpEntityItemsCount(EntityType.INSPECTION_ITEM, EntityFilterType.OVERDUE, userContactId, assetTableLookupOverDue, fromDate));                
                returnList.Add(FilterSmpEntityItemsCount(EntityType.INSPECTION_ITEM, EntityFilterType.OUTSTANDING, userContactId, assetTableLookupStatus, fromDate));
            }

            if (workDone)
            {                
                // Work items likewise add two entries, overdue then outstanding. With
                // ALL_SMP_ENTITIES the result therefore has five entries.
                returnList.Add(FilterSmpEntityItemsCount(EntityType.WORK_ITEM, EntityFilterType.OVERDUE, userContactId, assetTableLookupOverDue, fromDate));                
                returnList.Add(FilterSmpEntityItemsCount(EntityType.WORK_ITEM, EntityFilterType.OUTSTANDING, userContactId, assetTableLookupStatus, fromDate));
            }

            return returnList.ToArray();
        }

        #endregion User Specific SMP Entities
    }

    #endregion Reader Service SMP extension methods
}
