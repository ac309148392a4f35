#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MyData.MyWork.Entity.XPO;
using MyData.Util;
using myDataWebService.Data;
using myDataWebService.Engine.SelviLia.Metadata;

#endregion

namespace myDataWebService.Engine
{
    /// <summary>
    /// SMP Helper class provides methods to output record DataContracts
    /// </summary>
    public static class SMPHelper
    {
        /// <summary>
        /// Generates the work item record.
        /// </summary>
        /// <param name="metadata">The metadata.</param>
        /// <param name="databaseReader">The database reader.</param>
        /// <param name="workItem">The work item.</param>
        /// <returns>@ WorkItemRecordContract</returns>
        public static WorkItemRecordContract GenerateWorkItemRecord(IXmlBasedMetadata metadata,
                                                                    IDatabaseReader databaseReader,
                                                                    WorkItem workItem)
        {
            #region Initial Work Item Structure

            var wRow = new WorkItemRecordContract
                           {
                               ID = workItem.ID,
                               // Asset Category display TITLE
                               AssetCategory = metadata.Title
                           };

            // Looks up the asset's own record by category and unique ID. The work item must have
            // an attached asset, otherwise this line throws. Only the first returned row is used.
            var dt = databaseReader.GetRecords(workItem.AttachedAsset.AssetCategory, new[] {workItem.AttachedAsset.UniqueID});

            // If no row is found, AssetID and AssetName stay unset instead of raising an error.
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                // Asset ID IMPORTANT PROPERTY
                wRow.AssetID = MDUtilities.ConvertToString(dt.Rows[0]["assetID"]);
                // Asset Name IMPORTANT PROPERTY
                wRow.AssetName = MDUtilities.ConvertToString(dt.Rows[0]["assetName"]);
            }

            // Standard Work Activity Name
            if (workItem.PlannedWorkActivity != null) wRow.PlanWorkActivityName = workItem.PlannedWorkActivity.WorkActivityName;
            // Defect Item Name
            if (workItem.DefectItem != null) wRow.DefectType = workItem.DefectItem.DefectName;

            #endregion

            // Scheduled Date Start IMPORTANT PROPERTY
            wRow.ScheduledStartDate = workItem.ScheduledDate;
            // Scheduled Date End IMPORTANT PROPERTY
            wRow.ScheduledEndDate = workItem.ScheduledEndDate;
            // Type of external system
            wRow.ExternalType = workItem.ExternalType;
            // External ID
            wRow.ExternalID = workItem.ExternalID;
            // Work Item Location
            wRow.PlanLocation = workItem.DefectLocation;
            // Planned Quantity
            wRow.PlanQuantity = workItem.PlannedQuantity;
            // Estimated Cost
            wRow.PlanCost = workItem.EstimatedCost;
            // GIS Coordinate X
            wRow.CoordinateX = workItem.GisCoordinateX;
            // GIS Coordinate Y
            wRow.CoordinateY = workItem.GisCoordinateY;
            // Actual Work Item Location
            wRow.ActualLocation = workItem.ActualLocation;
            // Actual Cost
            wRow.ActualCost = workItem.ActualCost;
            // Actual Quantity
            wRow.ActualQuantity = workItem.ActualQuantity;
            // Cause
            wRow.Cause = workItem.Cause;
            // Contact Person
            wRow.Contact = workItem.Contact;
            // Purchase Order ID
            wRow.PurchaseOrderID = workItem.PurchaseOrderID;
            // Ticket, CRM and officer fields come from the work order. With no work order they
            // stay unset.
            if (workItem.WorkOrder != null)
            {
                wRow.WorkTicketID = workItem.WorkOrder.WorkOrderID;
                wRow.ExternalWorkTicketID = workItem.WorkOrder.ExternalID;
                wRow.CRM_Number = workItem.WorkOrder.CRMNumber;
                wRow.QAOfficer = workItem.WorkOrder.QAOfficer;
                wRow.AuthorizedOfficer = workItem.WorkOrder.AuthorizedOfficer;
            }
            // ContactName
            wRow.ContactName = workItem.ContactName;
            // DueDate
            wRow.DueDate = workItem.DueDate;
            // Complete Date
            wRow.CompleteDate = workItem.CompleteDate;
            // Local Priority
            wRow.LocalPriority = workItem.LocalPriorityFactor;
            // Inspection Date
            wRow.InspectionDate = workItem.InspectionDate;
            // Work Instructions
            wRow.WorkInstructions = workItem.WorkInstructions;
            // Actual Work Activity Name
            if (workItem.ActualWorkActivity != null) wRow.ActualWorkActivityName = workItem.ActualWorkActivity.WorkActivityName;
           


            // Both rows stay null unless the matching bill of quantity exists. The else branches
            // make that null explicit on the contract.
            var boqPlanRow = default(BillOfQuantityRecordContract);
            var boqActualRow = default(BillOfQuantityRecordContract);

            if (workItem.PlannedBOQ != null)
            {
                boqPlanRow = GenerateBillOfQuantity(workItem.PlannedBOQ);

                wRow.PlannedBillOfQuantityRecord = boqPlanRow;
            }
            else
                wRow.PlannedBillOfQuantityRecord = null;

            if (workItem.ActualBOQ != null)
            {
                boqActualRow = GenerateBillOfQuantity(workItem.ActualBOQ);

                wRow.ActualBillOfQuantityRecord = boqActualRow;
            }
            else
                wRow.ActualBillOfQuantityRecord = null;

            wRow.PersonHours = workItem.PersonHour;
            // CloseDate is filled from the same CompleteDate as CompleteDate itself, so the two
            // always match.
            wRow.CloseDate = workItem.CompleteDate;
            wRow.FieldComments = workItem.FieldComments;
            wRow.InvoiceNumber = workItem.InvoiceNumber;
            wRow.InvoiceReceivedDate = workItem.InvoiceDate;
            wRow.QuoteNumber = workItem.QuoteNumber;
            wRow.FailureCode = workItem.FailureCode;
            wRow.Status = workItem.Status;
            wRow.StartTimeOfJob = workItem.StartTimeOfJob;
            wRow.EndTimeOfJob = workItem.EndTimeOfJob;
            
            // Return the Structure at Last when everything completes
            return wRow;
        }


        /// <summary>
        /// Generates the bill of quantity.
        /// </summary>
        /// <param name="billOfQuantity">The bill of quantity.</param>
        public static BillOfQuantityRecordContract GenerateBillOfQuantity(BillOfQuantity billOfQuantity)
        {
            // Assemble the Structure
            var boqRow = new BillOfQuantityRecordContract
                             {
                                 Date = billOfQuantity.GenerateDateTime,
                                 Description = billOfQuantity.Description
                             };

            // An empty entry collection leaves BOQItems as initialised by the contract. The Add
            // below assumes that collection exists.
            if (billOfQuantity.BillOfQuantityItemEntries.Count > 0)
            {
                foreach (var entryItem in billOfQuantity.BillOfQuantityItemEntries)
                {
                    // Entries without a financial item are left out entirely, so BOQItems can have
                    // fewer items than the source entries.
                    if (entryItem.BOQFinancialItem != null)
                    {
                        var boqItem = new BillOfQuantityItemContract
                                          {
                                              Type = entryItem.Type,
                                              Code = entryItem.BOQFinancialItem.Code,
                                              Description = entryItem.Description,
                                              Date = entryItem.EntryDate,
                                              Unit = entryItem.MeasurementUnit
                                          };
                        // An entry with no quantity is counted as one unit, never as zero.
                        if (Equals(entryItem.Quantity, null))
                            boqItem.Quantity = 1;
                        else
                            boqItem.Quantity = (double) entryItem.Quantity;
                        boqRow.BOQItems.Add(boqItem);
                    }
                }

            }


            // Return the Data Row at Last
            return boqRow;
        }

        /// <summary>
        /// Generates the inspection item.
        /// </summary>
        /// <param name="metadata">The metadata.</param>
        /// <param name="databaseReader">The database reader.</param>
        /// <param name="inspectionAssetObj">The Inspections Assets Object.</param>
        /// <returns>@ InspectionItemContract</returns>
        public static InspectionItemContract GenerateInspectionItem(IXmlBasedMetadata metadata, IDatabaseReader databaseReader,
                                                                    InspectionsAssets inspectionAssetObj)
        {
            #region Initial Inspection Item Structure

            // Inspections and Assets are dereferenced with no null check, so both must be set on
            // the input.
            var iRow = new InspectionItemContract
                           {
                               // Inspection Item External Type
                               ExternalType = inspectionAssetObj.Inspections.ExternalType,
                               // Inspection Item External ID
                               ExternalID = inspectionAssetObj.Inspections.ExternalID,
                               // Inspection ID IMPORTANT PROPERTY
                               InspectionID = inspectionAssetObj.Inspections.ID,
                               // Inspection Object ID IMPORTANT PROPERTY
                               InspectionItemID = inspectionAssetObj.ID,
                               // Asset Category display TITLE
                               AssetCategory = metadata.Title
                           };

            // Same single-record lookup as for work items. A missing row leaves AssetID and
            // AssetName unset.
            var dt = databaseReader.GetRecords(inspectionAssetObj.Assets.AssetCategory, new[] {inspectionAssetObj.Assets.UniqueID});

            if ((dt != null) && (dt.Rows.Count > 0))
            {
                // Asset ID IMPORTANT PROPERTY
                iRow.AssetID = MDUtilities.ConvertToString(dt.Rows[0]["assetID"]);
                // Asset Name IMPORTANT PROPERTY
                iRow.AssetName = MDUtilities.ConvertToString(dt.Rows[0]["assetName"]);
            }

            // Inspection Name IMPORTANT PROPERTY
            iRow.InspectionName = inspectionAssetObj.Inspections.InspectionName;
            // IMPORTANT PROPERTY
            iRow.InspectionDate = inspectionAssetObj.InspectionDate.HasValue ? inspectionAssetObj.InspectionDate : inspectionAssetObj.Inspections.CloseTime;
            // Scheduled Date Start IMPORTANT PROPERTY
            iRow.ScheduledStartDate = inspectionAssetObj.Inspections.ScheduledStartDate;
            // Scheduled Due Date IMPORTANT PROPERTY
            iRow.ScheduledDueDate = inspectionAssetObj.Inspections.ScheduledDueDate;
            // Inspection Type
            iRow.InspectionType = inspectionAssetObj.Inspections.InspectionType;
            // Inspector Name
            iRow.InspectorName = inspectionAssetObj.Inspections.InspectorName;
            // Specific Instructions
            iRow.SpecificInstructions = inspectionAssetObj.Inspections.SpecificInstructions;
            // Invoice Number
            iRow.InvoiceNumber = inspectionAssetObj.InvoiceNumber;
            // Checklist Name
            if (inspectionAssetObj.Inspections.Checklist != null) iRow.ChecklistName = inspectionAssetObj.Inspections.Checklist.Name;

            #endregion

            // Planned Quantity
            iRow.PlannedQuantity = inspectionAssetObj.Quantity;
            // Estimated Cost
            iRow.EstimatedCost = inspectionAssetObj.EstimatedCost;
            // Actual Quantity
            iRow.ActualQuantity = inspectionAssetObj.ActualQuantity;
            // Actual Cost
            iRow.ActualCost = inspectionAssetObj.ActualCost;
            // Record Fault
            iRow.IsFurtherWorkRequired = inspectionAssetObj.IsFurtherWorkRequired;
            // Field Comments
            iRow.FieldComments = inspectionAssetObj.Comments;
            // Inspector
            iRow.Inspector = inspectionAssetObj.Inspections.Inspector;
            // Return the Data Row at Last
            return iRow;
        }


        /// <summary>
        /// Generates the customer request item.
        /// </summary>
        /// <param name="assetCategoryDisplayName">Display name of the asset category.</param>
        /// <param name="customerRequest">The customer request.</param>
        /// <param name="assetId">The asset id of the Customer Request</param>
        /// <param name="filterByAssetCategoryOrAssetId">if set to <c>true</c> [filter by asset category or asset id].</param>
        /// <returns>@ CustomerRequestItemContract</returns>
        public static CustomerRequestItemContract GenerateCustomerRequestItem(string assetCategoryDisplayName,
                                                                              CustomerRequest customerRequest, string assetId,
                                                                              bool filterByAssetCategoryOrAssetId = true)
        {
            #region Initial Customer Request Item Structure

            // InspectionDueTime feeds both InspectionDueTime and InspectionDueDate. FileName is
            // taken from FileNumber.
            var cRow = new CustomerRequestItemContract
                           {
                               CustomerRequestID = customerRequest.CustomerRequestID,
                               ExternalID = customerRequest.ExternalID,
                               ExternalType = customerRequest.ExternalType,
                               IsIntegrated = customerRequest.IsIntegrated,
                               InternalContactName = customerRequest.ContactName,
                               RequestType = customerRequest.RequestType,
                               RequestSubType = customerRequest.RequestSubType,
                               RequestSource = customerRequest.SourceType,
                               RequestDescription = customerRequest.RequestDescription,
                               DefectLocation = customerRequest.DefectLocation,
                               FileName = customerRequest.FileNumber,
                               RequestInspectionComments = customerRequest.ReactiveInspectionComments,
                               InspectionDueTime = customerRequest.InspectionDueTime,
                               InspectionDate = customerRequest.InspectionDate,
                               IsClosed = customerRequest.IsClosed,
                               CloseDate = customerRequest.CloseTime,
                               TimeOfReceived = customerRequest.TimeOfReceived,
                               CRMNumber = customerRequest.CRMNumber,
                               DefectAddress = customerRequest.DefectAddress,
                               WorkItemAttached = customerRequest.WorkItemAttached,
                               ResolutionDueDate = customerRequest.ResolutionDueTime,
                               InspectionDueDate = customerRequest.InspectionDueTime,
                               AssignTo = customerRequest.AssignedTo,
                               AccountNumber = customerRequest.AccountNumber,
                               CostEstimate = customerRequest.CostEstimate
                           };
            // Category and asset ID come from the caller, not from the request.
            // filterByAssetCategoryOrAssetId does not affect the output.
            cRow.AssetCategory = assetCategoryDisplayName;
            cRow.AssetId = assetId;

            #endregion

            // Return the Data Row at Last
            return cRow;
        }


        /// <summary>
        /// Gets the associated work items by customer request id.
        /// </summary>
        /// <param name="customerRequest">The customer request.</param>
        /// <returns>@ IEnumerable</returns>
        public static IEnumerable<int> GetAssociatedWorkItemIdsByCustomerRequestId(CustomerRequest customerRequest)
        {
            // A null request yields an empty list, so callers can enumerate the result without a
            // null check.
            if (customerRequest == null)
                return new List<int>();

            var workItemIds = new List<int>();

            // Linked work orders are read only when WorkItemAttached is set. Otherwise the list is
            // empty even if work orders exist.
            if (customerRequest.WorkItemAttached)
                foreach (var workOrder in customerRequest.WorkOrders)
                {
                    // Get all the Work Item IDs linked to the current Work Order and put into the list
                    if (workOrder.WorkItems.Count > 0)
                        workItemIds.AddRange(workOrder.WorkItems.Select(w => w.ID));
                }

            // IDs are listed in work order order. No de-duplication is done across orders.
            return workItemIds;
        }

        /// <summary>
        /// Generates the comment item.
        /// </summary>
        /// <param name="workComment">The work comment.</param>
        /// <returns>@ CommentContract</returns>
        public static CommentContract GenerateCommentItem(WorkComments workComment)
        {
            var row = new CommentContract
                          {
                              ID = workComment.ID,
                              UserName = workComment.UserName,
                              CommentDateTime = workComment.CommentDateTime,
                              Comment = workComment.Comment
                          };

            // Only a linked customer request is added as an associated entity.
            var assocEnts = new List<CommentAssociatedEntityContract>();
            if (workComment.CustomerRequest != null)
            {
                var entObj = new CommentEntityContract
                                         {
                                             EntityID = workComment.CustomerRequest.CustomerRequestID,
                                             ExternalID = workComment.CustomerRequest.ExternalID,
                                             ExternalType = workComment.CustomerRequest.ExternalType
                                         };
                assocEnts.Add(new CommentAssociatedEntityContract {EntityType = EntityType.CUSTOMER_REQUEST, CommentEntity = entObj});
            }
            // With no linked request, this is an empty array, never null.
            row.AssociatedEntity = assocEnts.ToArray();

            return row;
        }

        /// <summary>
        /// Generates the check list item.
        /// </summary>
        /// <param name="checklist">The checklist.</param>
        public static CheckListContract GenerateCheckListItem(Checklist checklist)
        {
            // Defect groups are sorted by name, and the items inside each group are also sorted by
            // name, so output order does not depend on storage order.
            var row = new CheckListContract
                          {
                              CheckListID = checklist.ID,
                              AssetCategory = checklist.AssetCategory,
                              Name = checklist.Name, 

                              DefectGroups = checklist.DefectGroups
                                                      .Select(
                                                          defectGroupObj =>
                                                          new DefectGroupContract
                                                              {
                                                                  ID = defectGroupObj.ID,
                                                                  DefectGroupName = defectGroupObj.Name,
                                                                  Items = defectGroupObj.DefectItems
                                                                                        .Select(
                                                                                            defectGroupItemObj =>
                                                                                            new DefectItemContract
                                                                                                {
                                                                                                    ID = defectGroupItemObj.ID,
                                                                                                    DefectName = defectGroupItemObj.Name
                                                                                                })
                                                                                        .OrderBy(
                                                                                            obj => obj.DefectName)
                                                                                        .ToArray()
                                                              })
                                                      .OrderBy(obj => obj.DefectGroupName)
                                                      .ToArray(),
                              IsDefault = checklist.IsDefault
                          };


            return row;

        }

        /// <summary>
        /// Builds one group with the same name ordering of items as GenerateCheckListItem. Callers
        /// that mix both methods get consistent ordering.
        /// </summary>
        public static DefectGroupContract GenerateDefectGroups(DefectGroup defectGroup)
        {
            var row = new DefectGroupContract
                          {
                              DefectGroupName = defectGroup.Name,
                              ID = defectGroup.ID,
                              Items = defectGroup.DefectItems.Select(defectItem => new DefectItemContract
                                                                              {
                                                                                  ID=defectItem.ID,
                                                                                  DefectName= defectItem.Name
                                                                              }).OrderBy(item => item.DefectName).ToArray(),
                          };


            return row;        
        }

        /// <summary>
        /// Generates the work activity item.
        /// </summary>
        /// <param name="metadata">The metadata.</param>
        /// <param name="workActivities">The work activities.</param>
        /// <returns></returns>
        public static WorkActivityContract[] GenerateWorkActivityItem(IXmlBasedMetadata metadata,
                                                                      IEnumerable<WorkActivity> workActivities)
        {
            // metadata is not read. Each activity maps to exactly one row.
            var rows = new List<WorkActivityContract>();

            foreach (var wa in workActivities)
            {
                // A missing standard unit rate is reported as 0, so callers cannot tell it apart
                // from a real zero rate.
                var row = new WorkActivityContract
                              {
                                  WorkActivityID = wa.ID,
                                  AssetCategory = wa.AssetCategory,
                                  Name = wa.WorkActivityName,
                                  MeasurementUnit = wa.MeasurementUnit,
                                  UnitRate = wa.StandardUnitRate.HasValue ? wa.StandardUnitRate.Value : 0
                              };

                rows.Add(row);
            }

            // Sorted by activity name, whatever the input order.
            return rows.OrderBy(obj => obj.Name).ToArray();
        }

        /// <summary>
        /// Gets the outstanding customer request items.
        /// </summary>
        /// <param name="lstCustomerRequests">The LST customer requests.</param>
        /// <returns></returns>
        public static CustomerRequest[] GetOutstandingCustomerRequestItems(CustomerRequest[] lstCustomerRequests)
        {
            // Nullable dates sort with null first, so open requests with no inspection due time
            // come before dated ones.
            return lstCustomerRequests.Where(r => !r.IsClosed).OrderBy(item => item.InspectionDueTime).ToArray();
        }

        /// <summary>
        /// Gets the outstanding inspection assets.
        /// </summary>
        /// <param name="inspectionsAssets">The inspections assets.</param>
        /// <returns></returns>
        public static InspectionsAssets[] GetOutstandingInspectionAssets(InspectionsAssets[] inspectionsAssets)
        {
            // Sorted by due date, then by start date. Under LINQ's default nullable ordering,
            // undated inspections come first.
            return inspectionsAssets.Where(r => !r.Inspections.IsClosed).OrderBy(item => item.Inspections.ScheduledDueDate).ThenBy(
                item => item.Inspections.ScheduledStartDate).ToArray();
        }

        /// <summary>
        /// Gets the outstanding work items.
        /// </summary>
        /// <param name="workItems">The work items.</param>
        /// <returns></returns>
        public static WorkItem[] GetOutstandingWorkItems(WorkItem[] workItems)
        {
            // Here "outstanding" means CompleteDate is null. Null due dates sort first, and ties
            // are broken by scheduled date.
            return workItems.Where(r => r.CompleteDate == null).OrderBy(item => item.DueDate).ThenBy(
                item => item.ScheduledDate).ToArray();
        }

        /// <summary>
        /// Gets the overdue inspection assets.
        /// </summary>
        /// <param name="inspectionsAssets">The inspections assets.</param>
        /// <param name="fromDate">From date.</param>
        /// <returns></returns>
        public static InspectionsAssets[] GetOverdueInspectionAssets(InspectionsAssets[] inspectionsAssets, DateTime fromDate)
        {
            // Overdue and still-open inspection assets, earliest scheduled due date first.
            var outstandingInspectionAssets = inspectionsAssets.Where(item =>
                                                                      IsInspectionItemOverDue(item, fromDate) &&
                                                                      !item.Inspections.IsClosed).OrderBy(
                                                                          item => item.Inspections.ScheduledDueDate).ToArray();

            return outstandingInspectionAssets;
        }

        /// <summary>
        /// Gets the overdue work items.
        /// </summary>
        /// <param name="workItems">The work items.</param>
        /// <param name="fromDate">From date.</param>
        /// <returns></returns>
        public static WorkItem[] GetOverdueWorkItems(WorkItem[] workItems, DateTime fromDate)
        {
            // Overdue work items are chosen by the IsCompleted flag plus the later-of-two due date
            // rule. They are sorted only by DueDate, which can differ from the date that made them
            // overdue.
            var outstandingWorkItems = workItems.Where(item => !item.IsCompleted && IsWorkItemOverDue(item, fromDate)).OrderBy(
                item => item.DueDate).ToArray();

            return outstandingWorkItems;
        }

        /// <summary>
        /// Gets the overdue customer requests.
        /// </summary>
        /// <param name="customerRequests">The customer requests.</param>
        /// <param name="fromDate">From date.</param>
        /// <returns></returns>
        public static CustomerRequest[] GetOverdueCustomerRequests(CustomerRequest[] customerRequests, DateTime fromDate)
        {
            // Only requests with no inspection date pass the filter, so every sort key is null.
            // Because OrderBy is a stable sort, the result keeps the input order.
            var outstandingCustomerRequests = customerRequests.Where(
                item => IsCustomerRequestItemOverDue(item, fromDate)).OrderBy(item => item.InspectionDate).ToArray();

            return outstandingCustomerRequests;
        }


        /// <summary>
        /// Determines whether [is a scheduled work item over due by perticular date] [the specified due date].
        /// </summary>
        /// <param name="workItem">The work item.</param>
        /// <param name="fromDate">From date.</param>
        /// <returns>
        /// 	<c>true</c> if the specified from date is over due; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsWorkItemOverDue(WorkItem workItem, DateTime fromDate)
        {
            if (workItem == null)
                return false;

            // GetDueDate dereferences workItem, so the null check above must come first.
            var dt = GetDueDate(workItem);
            if (dt == null)
                return false;

            // The comparison is strict, so an item whose effective due date equals fromDate is not
            // overdue. DateTime comparison uses ticks only and ignores DateTimeKind.
            return dt.Value < fromDate;

        }

        /// <summary>
        /// Gets the due date of a work item: the later of its due date and its scheduled end date,
        /// or whichever of the two is set; null when neither is set.
        /// </summary>
        /// <param name="workItem">The work item.</param>
        /// <returns></returns>
        public static DateTime? GetDueDate(WorkItem workItem)
        {
            // Picks the later of DueDate and ScheduledEndDate. For example, a due date of 5 May
            // and a scheduled end of 8 May give 8 May. If only one is set, that one is returned.
            // If neither is set, the result is null, and callers then treat the item as never
            // overdue.
            if (workItem.DueDate != null)
            {
                // work item due date not null
                if (workItem.ScheduledEndDate != null)
                {
                    // work item due date not null AND scheduled end date not null
                    // work item due date > scheduled end date, return due date
                    if (workItem.DueDate.Value > workItem.ScheduledEndDate.Value)
                        return workItem.DueDate.Value;
                    // otherwise return scheduled end date
                    else
                        return workItem.ScheduledEndDate.Value;
                }
                else
                {
                    // Due date not null and scheduled end date is null
                    return workItem.DueDate.Value;
                }
            }
            else
            {
                // No WT Due Date
                if (workItem.ScheduledEndDate == null)
                {
                    // no work item due date AND no scheduled end date
                    return null;
                }
                else
                {
                    // no work item due date BUT scheduled end date, return scheduled end date
                    return workItem.ScheduledEndDate.Value;
                }
            }
        }

        /// <summary>
        /// Determines whether [is a scheduled inspection item over due by perticular date] [the specified due date].
        /// </summary>
        /// <param name="inspectionsAssets">The inspections assets.</param>
        /// <param name="fromDate">From date.</param>
        /// <returns>
        /// 	<c>true</c> if the specified from date is over due; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsInspectionItemOverDue(InspectionsAssets inspectionsAssets, DateTime fromDate)
        {
            // Both the asset link and its parent inspection may be null here. Either case yields
            // false rather than an exception.
            if ((inspectionsAssets == null) || (inspectionsAssets.Inspections == null))
                return false;

            // An inspection with no scheduled due date is never overdue.
            if (inspectionsAssets.Inspections.ScheduledDueDate == null)
                return false;

            // Strict comparison, as for work items. Only the parent inspection's due date is used,
            // not any date on the asset row.
            return inspectionsAssets.Inspections.ScheduledDueDate.Value < fromDate;
        }

        /// <summary>
        /// Determines whether [is a customer request item over due filtered by 'fromDate' parameter] [the specified due date].
        /// </summary>
        /// <param name="customerRequest">The customer request.</param>
        /// <param name="fromDate">From date.</param>
        /// <returns>
        /// 	<c>true</c> if the specified from date is over due; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsCustomerRequestItemOverDue(CustomerRequest customerRequest, DateTime fromDate)
        {
            // Null and closed requests are never overdue. GetOverdueCustomerRequests relies on
            // this check alone to drop closed requests.
            if ((customerRequest == null) || customerRequest.IsClosed)
                return false;

            // Once an inspection date is recorded, the request is no longer treated as overdue,
            // even if its resolution due time has passed.
            if (customerRequest.InspectionDate != null)
                return false;

            if ((customerRequest.ResolutionDueTime != null) && (customerRequest.InspectionDueTime != null))
            {
                // A request counts as overdue only when both due times are set and either one has
                // passed. For example, with fromDate 10 March, an inspection due 12 March and a
                // resolution due 9 March, the request is overdue. If only one due time is set, the
                // request is never reported as overdue, whatever that date is.
                if (customerRequest.InspectionDueTime.Value < fromDate ||
                    customerRequest.ResolutionDueTime.Value < fromDate)
                    return true;

                return false;
            }

            // Reached when either due time is missing.
            return false;
        }
    }
}
