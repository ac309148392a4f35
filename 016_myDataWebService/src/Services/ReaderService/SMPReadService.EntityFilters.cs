/*
 * Turns a user's customer requests, inspection assets and work items into SMP response contracts,
 * one method per entity kind, all shaped the same way. Each method gets the items from its
 * matching GetUserSpecific call, narrows them through SMPHelper for OUTSTANDING and OVERDUE, and
 * keeps COMPLETED and OPEN lists unchanged. It then maps every item to an
 * EntityCustomResponseContract with asset descriptors, picking which dates fill the start, due and
 * end slots by filter type. Null comes back when the fetch yields nothing or no response is built;
 * otherwise the responses are wrapped with their entity type and filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.MyWork.Entity.XPO;
using myDataWebService.Data;
using myDataWebService.Engine;
using myDataWebService.Engine.SelviLia;

namespace myDataWebService.Services.ReaderService
{
    /// <summary>
    /// Smp Read service class
    /// </summary>
    public partial class SMPReadService
    {
        /// <summary>
        /// The fetch receives the filter type, isCompleted and numberOfItems, and this method adds
        /// only in-memory narrowing and mapping. fromDate is read only for OVERDUE, and there it
        /// must hold a value.
        /// </summary>
        private SMPEntityResponseContract FilterCustomerRequests(EntityFilterType entityFilterType, string userContactId,
            IWebSchema webSchema, IEnumerable<string> assetIDs, bool isCompleted, DateTime? fromDate = null,
            int numberOfItems = 0)
        {
            var items = GetUserSpecificCustomerRequests(entityFilterType, userContactId, webSchema, assetIDs, isCompleted,
                numberOfItems);
            // Callers get null, not an empty contract, when the user has no matching requests.
            if (items == null || items.Count <= 0)
            {
                return null;
            }

            // Starting from an empty list means a filter type with no case below leaves nothing to
            // map, so the method ends by returning null.
            IList<CustomerRequest> filteredCustomerRequests = new List<CustomerRequest>();
            switch (entityFilterType)
            {
                case EntityFilterType.OUTSTANDING:
                    {
                        filteredCustomerRequests = SMPHelper.GetOutstandingCustomerRequestItems(items.ToArray()).ToList();
                        break;
                    }
                case EntityFilterType.OVERDUE:
                    {
                        // fromDate.Value throws InvalidOperationException if an OVERDUE call
                        // passes no date.
                        filteredCustomerRequests = SMPHelper
                            .GetOverdueCustomerRequests(items.ToArray(), fromDate.Value).ToList();
                        break;
                    }
                case EntityFilterType.COMPLETED:
                    {
                        // COMPLETED and OPEN apply no further filter here; the fetched list is
                        // returned as it came.
                        filteredCustomerRequests = items.ToList();
                        break;
                    }
                case EntityFilterType.OPEN:
                    {
                        filteredCustomerRequests = items.ToList();
                        break;
                    }
            }


            var smpResponses = new List<EntityCustomResponseContract>();

            // Completed requests put the inspection date in the due slot and the close time in the
            // end slot. Other filters use the inspection due time and leave the end slot null.
            if (entityFilterType == EntityFilterType.COMPLETED)
            {
                // A request can have several assets, and all of them go into one response, so a
                // request linked to three assets gives one response with three descriptors.
                // string.Format with a null description yields an empty title rather than null,
                // while the last argument passes the raw description, which may be null.
                smpResponses.AddRange(
                    filteredCustomerRequests.Select(customerRequest => new
                    {
                        customerRequest,
                        descriptorContracts =
                            customerRequest.Assets.Select(assetItem =>
                                new EntityDescriptorContract(assetItem.AssetCategory, assetItem.AssetID,
                                    assetItem.AssetName)).ToList()
                    })
                        .Select(a => new EntityCustomResponseContract(a.customerRequest.CustomerRequestID,
                            EntityType.CUSTOMER_REQUEST,
                            string.Format("{0}", a.customerRequest.RequestDescription),
                            a.customerRequest.TimeOfReceived,
                            a.customerRequest.InspectionDate != null ? a.customerRequest.InspectionDate : null,
                            a.customerRequest.CloseTime != null ? a.customerRequest.CloseTime.Value : new DateTime?(),
                            a.descriptorContracts.ToArray(), a.customerRequest.RequestType,
                            a.customerRequest.RequestDescription)));
            }
            else
            {
                // OPEN, OUTSTANDING and OVERDUE all take this shape, with InspectionDueTime as the
                // due date and no end date.
                smpResponses.AddRange(
                    filteredCustomerRequests.Select(customerRequest => new
                    {
                        customerRequest,
                        descriptorContracts =
                            customerRequest.Assets.Select(assetItem =>
                                new EntityDescriptorContract(assetItem.AssetCategory, assetItem.AssetID,
                                    assetItem.AssetName)).ToList()
                    })
                        .Select(a => new EntityCustomResponseContract(a.customerRequest.CustomerRequestID,
                            EntityType.CUSTOMER_REQUEST,
                            string.Format("{0}", a.customerRequest.RequestDescription),
                            a.customerRequest.TimeOfReceived, a.customerRequest.InspectionDueTime,
                            new DateTime?(), a.descriptorContracts.ToArray(), a.customerRequest.RequestType,
                            a.customerRequest.RequestDescription)));
            }
            // An empty response list collapses to null, the same outcome as an empty fetch.
            return smpResponses.Count <= 0
                ? null
                : new SMPEntityResponseContract(EntityType.CUSTOMER_REQUEST, entityFilterType, smpResponses.ToArray());
        }

        /// <summary>
        /// Each InspectionsAssets row pairs one inspection with one asset, so each response carries
        /// a single descriptor. An inspection covering two assets produces two responses that share
        /// one InspectionID.
        /// </summary>
        private SMPEntityResponseContract FilterInspectionItems(EntityFilterType entityFilterType, string userContactId,
            IWebSchema webSchema, IEnumerable<string> assetIDs, bool isCompleted, DateTime? fromDate = null,
            int numberOfItems = 0)
        {
            var items = GetUserSpecificInspectionItems(entityFilterType, userContactId, webSchema, assetIDs,
                isCompleted, numberOfItems);
            // Null or empty fetch results short-circuit to null before any filtering.
            if (items == null || items.Count <= 0)
            {
                return null;
            }

            IList<InspectionsAssets> filteredInspectionItems = new List<InspectionsAssets>();
            switch (entityFilterType)
            {
                case EntityFilterType.OUTSTANDING:
                    {
                        filteredInspectionItems = SMPHelper.GetOutstandingInspectionAssets(items.ToArray()).ToList();
                        break;
                    }
                case EntityFilterType.OVERDUE:
                    {
                        // Like the customer-request overdue case, this needs a non-null fromDate.
                        filteredInspectionItems = SMPHelper
                            .GetOverdueInspectionAssets(items.ToArray(), fromDate.Value).ToList();
                        break;
                    }
                case EntityFilterType.COMPLETED:
                    {
                        filteredInspectionItems = items.ToList();
                        break;
                    }
                case EntityFilterType.OPEN:
                    {
                        filteredInspectionItems = items.ToList();
                        break;
                    }
            }


            var inspectionSMPResponses = new List<EntityCustomResponseContract>();

            // Completed rows report the actual start date and the row's own inspection date as the
            // end. Other filters report the scheduled start and a null end, and both shapes use
            // ScheduledDueDate as the due date.
            if (entityFilterType == EntityFilterType.COMPLETED)
            {
                inspectionSMPResponses.AddRange(
                    filteredInspectionItems.Select(inspectionAssetItem => new
                    {
                        inspectionAssetItem,
                        descriptorContract = new EntityDescriptorContract(inspectionAssetItem.Assets.AssetCategory,
                            inspectionAssetItem.Assets.AssetID, inspectionAssetItem.Assets.AssetName)
                    })
                        .Select(a => new EntityCustomResponseContract(a.inspectionAssetItem.Inspections.InspectionID,
                            EntityType.INSPECTION_ITEM,
                            string.Format("{0}", a.inspectionAssetItem.Inspections.SpecificInstructions),
                            a.inspectionAssetItem.Inspections.InspectionStartDate,
                            a.inspectionAssetItem.Inspections.ScheduledDueDate,
                            a.inspectionAssetItem.InspectionDate, new[] { a.descriptorContract },
                            a.inspectionAssetItem.Inspections.InspectionType,
                            a.inspectionAssetItem.Inspections.InspectionName)));
            }
            else
            {
                // Title comes from the specific instructions, empty when they are null, and the
                // last two arguments carry the inspection type and name.
                inspectionSMPResponses.AddRange(
                    filteredInspectionItems.Select(inspectionAssetItem => new
                    {
                        inspectionAssetItem,
                        descriptorContract = new EntityDescriptorContract(inspectionAssetItem.Assets.AssetCategory,
                            inspectionAssetItem.Assets.AssetID, inspectionAssetItem.Assets.AssetName)
                    })
                        .Select(a => new EntityCustomResponseContract(a.inspectionAssetItem.Inspections.InspectionID,
                            EntityType.INSPECTION_ITEM,
                            string.Format("{0}", a.inspectionAssetItem.Inspections.SpecificInstructions),
                            a.inspectionAssetItem.Inspections.ScheduledStartDate,
                            a.inspectionAssetItem.Inspections.ScheduledDueDate,
                            new DateTime?(), new[] { a.descriptorContract },
                            a.inspectionAssetItem.Inspections.InspectionType,
                            a.inspectionAssetItem.Inspections.InspectionName)));
            }
            // Null is returned when no inspection rows survive filtering and mapping.
            return inspectionSMPResponses.Count <= 0
                ? null
                : new SMPEntityResponseContract(EntityType.INSPECTION_ITEM, entityFilterType,
                    inspectionSMPResponses.ToArray());
        }

        private SMPEntityResponseContract FilterWorkItems(EntityFilterType entityFilterType, string userContactId,
            IWebSchema webSchema, IEnumerable<string> assetIDs, bool isCompleted, DateTime? fromDate = null,
            int numberOfItems = 0)
        {
            var items = GetUserSpecificWorkItems(entityFilterType, userContactId, webSchema, assetIDs, isCompleted,
                numberOfItems);
            // Unlike the two methods above, this check does not test items for null before reading
            // Count.
            if (items.Count <= 0)
            {
                return null;
            }

            // Starts empty so that an unmatched filter type yields no responses and a null result.
            IList<WorkItem> filteredWorkItems = new List<WorkItem>();
            switch (entityFilterType)
            {
                case EntityFilterType.OUTSTANDING:
                    {
                        filteredWorkItems = SMPHelper.GetOutstandingWorkItems(items.ToArray()).ToList();
                        break;
                    }
                case EntityFilterType.OVERDUE:
                    {
                        // Overdue narrowing needs fromDate to hold a value.
                        filteredWorkItems = SMPHelper
                            .GetOverdueWorkItems(items.ToArray(), fromDate.Value).ToList();
                        break;
                    }
                case EntityFilterType.COMPLETED:
                    {
                        filteredWorkItems = items.ToList();
                        break;
                    }
                case EntityFilterType.OPEN:
                    {
                        filteredWorkItems = items.ToList();
                        break;
                    }
            }
            // The response ID is the work order's ID, not the work item's, so several items under
            // one order share an ID. The asset descriptor always comes from the order's asset.
            var workItemSMPResponses = new List<EntityCustomResponseContract>();

            if (entityFilterType == EntityFilterType.COMPLETED)
            {
                // Completed items report scheduled, due and completion dates as stored, with
                // DefectName in the type slot. The activity name comes from the planned activity,
                // then the actual activity, else null.
                workItemSMPResponses.AddRange(
                    filteredWorkItems.Select(workItem => new
                    {
                        workItem,
                        descriptorContract = new EntityDescriptorContract(workItem.WorkOrder.Asset.AssetCategory,
                            workItem.WorkOrder.Asset.AssetID, workItem.WorkOrder.Asset.AssetName)
                    })
                        .Select(a => new EntityCustomResponseContract(a.workItem.WorkOrder.WorkOrderID,
                            EntityType.WORK_ITEM,
                            string.Format("{0}", a.workItem.WorkInstructions),
                            a.workItem.ScheduledDate,
                            a.workItem.DueDate,
                            a.workItem.CompleteDate, new[] { a.descriptorContract }, a.workItem.DefectName,
                            a.workItem.PlannedWorkActivity != null
                                ? a.workItem.PlannedWorkActivity.WorkActivityName
                                : a.workItem.ActualWorkActivity != null
                                    ? a.workItem.ActualWorkActivity.WorkActivityName
                                    : null)));
            }
            else if (entityFilterType == EntityFilterType.OUTSTANDING || entityFilterType == EntityFilterType.OPEN)
            {
                // OPEN and OUTSTANDING use the due date as the start when no scheduled date is
                // set. For example, an item with no scheduled date and a due date of the 10th
                // starts on the 10th, and its due slot comes from SMPHelper.GetDueDate instead of
                // the raw field.
                workItemSMPResponses.AddRange(
                    filteredWorkItems.Select(workItem => new
                    {
                        workItem,
                        descriptorContract = new EntityDescriptorContract(workItem.WorkOrder.Asset.AssetCategory,
                            workItem.WorkOrder.Asset.AssetID, workItem.WorkOrder.Asset.AssetName)
                    })
                        .Select(a => new EntityCustomResponseContract(a.workItem.WorkOrder.WorkOrderID,
                            EntityType.WORK_ITEM,
                            string.Format("{0}", a.workItem.WorkInstructions),
                            a.workItem.ScheduledDate != null
                                ? a.workItem.ScheduledDate
                                : a.workItem.DueDate,
                            SMPHelper.GetDueDate(a.workItem),
                            new DateTime?(), new[] { a.descriptorContract }, a.workItem.DefectName,
                            a.workItem.PlannedWorkActivity != null
                                ? a.workItem.PlannedWorkActivity.WorkActivityName
                                : a.workItem.ActualWorkActivity != null
                                    ? a.workItem.ActualWorkActivity.WorkActivityName
                                    : null)));
            }
            else if (entityFilterType == EntityFilterType.OVERDUE)
            {
                // Overdue items use the same start fallback but report the stored DueDate
                // directly, not the helper's value. The end date stays null for this shape.
                workItemSMPResponses.AddRange(
                    filteredWorkItems.Select(workItem => new
                    {
                        workItem,
                        descriptorContract = new EntityDescriptorContract(workItem.WorkOrder.Asset.AssetCategory,
                            workItem.WorkOrder.Asset.AssetID, workItem.WorkOrder.Asset.AssetName)
                    })
                        .Select(a => new EntityCustomResponseContract(a.workItem.WorkOrder.WorkOrderID,
                            EntityType.WORK_ITEM,
                            string.Format("{0}", a.workItem.WorkInstructions),
                            a.workItem.ScheduledDate != null
                                ? a.workItem.ScheduledDate
                                : a.workItem.DueDate,
                            a.workItem.DueDate,
                            new DateTime?(), new[] { a.descriptorContract }, a.workItem.DefectName,
                            a.workItem.PlannedWorkActivity != null
                                ? a.workItem.PlannedWorkActivity.WorkActivityName
                                : a.workItem.ActualWorkActivity != null
                                    ? a.workItem.ActualWorkActivity.WorkActivityName
                                    : null)));
            }
            // A non-empty list is wrapped as a WORK_ITEM contract tagged with the requested
            // filter; otherwise null is returned.
            return workItemSMPResponses.Count <= 0
                ? null
                : new SMPEntityResponseContract(EntityType.WORK_ITEM, entityFilterType,
                    workItemSMPResponses.ToArray());
        }
    }
}
