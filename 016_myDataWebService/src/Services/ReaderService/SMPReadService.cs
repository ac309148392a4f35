/*
 * Serves read requests for work items and inspection items. Each public entry point first
 * validates its inputs and resolves the asset category to XML metadata through the metadata
 * service, throwing a typed fault when a check fails. It then hands the data query and the
 * building of each contract to filtering helpers or to SMPHelper. Lookups by work item or
 * inspection read persistent objects inside a UnitOfWork and build every contract before that unit
 * is disposed. The same metadata service and database reader, fixed at construction, are shared by
 * all methods.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.Components.Contact;
using MyData.MyWork.Entity.XPO;
using MyData.Util;
using myDataWebService.Data;
using myDataWebService.Data.FaultContracts;
using myDataWebService.Data.SMPContracts;
using myDataWebService.Engine;
using myDataWebService.Engine.SelviLia;
using myDataWebService.Engine.SelviLia.Metadata;
using System.Linq;
using MyData.Core;
using hWorkItem = System.Collections.Generic.Dictionary<string, bool>;
using aWorkItem = MyData.MyWork.Entity.XPO.WorkItem;
using System.Web.Caching;
using System.Web.UI;

namespace myDataWebService.Services.ReaderService
{
    public partial class SMPReadService
    {
        /// <summary>
        /// Maps an asset category name to its metadata; a null result means the category is not
        /// enabled for the web service, and every caller turns that into a CategoryNotFoundFault.
        /// </summary>
        private readonly IMetadataService _metadataService;
        /// <summary>
        /// Passed unchanged to every SMPHelper call so contracts can be filled with data beyond the
        /// persistent objects.
        /// </summary>
        private readonly IDatabaseReader _databaseReader;
        private IWorkspaceSpecificAssetInfo _userSpecificPermittedAssetData;

        /// <summary>
        /// Both dependencies are stored as given and reused by every request this instance serves.
        /// </summary>
        public SMPReadService(IMetadataService metadataService, IDatabaseReader databaseReader)
        {
            _metadataService = metadataService;
            _databaseReader = databaseReader;
        }

        internal WorkItemRecordContract[] RetrieveAllOutstandingWorkItemsByAssetCategory(string assetCategory)
        {
            // The empty check comes before the metadata lookup so that a missing category gets a
            // CategoryEmptyFault, not a CategoryNotFoundFault.
            if (String.IsNullOrEmpty(assetCategory))
            {
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault { Message = "There is no Asset category specified to perform data retrieval" }, new FaultReason("There is no Asset category specified to perform data retrieval"));
            }

            IXmlBasedMetadata metadata = _metadataService.GetWrapper(assetCategory);
            if (metadata == null)
            {
                var cnfMessageLog = String.Format("Category with name '{0}' is not enabled for web service.", assetCategory);
                log.Warn(cnfMessageLog);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(), new FaultReason(cnfMessageLog));
            }

            // Passes an empty asset id, false for includeCompleted and 0 for the item count, the
            // same values a caller would give to ask for the category's outstanding items without
            // an asset.
            return GetFilteredWorkItems(String.Empty, metadata, false, 0).ToArray();
        }

        internal WorkItemRecordContract RetrieveWorkItemById(int workItemID)
        {
            // The work item record is generated inside this block so the persistent work item and
            // its attached asset are still bound to a live session while SMPHelper reads them.
            using (UnitOfWork myDataUow = new UnitOfWork())
            {
                // Matches on the persistent ID field, not on WorkItemID; GetLastWorkItemId orders
                // by the other field.
                CriteriaOperator filterCriteria = CriteriaOperator.Parse("ID = ?", workItemID);
                var workItem = myDataUow.FindObject<WorkItem>(filterCriteria);
                if (workItem == null)
                {
                    string message = String.Format("Work item id {0} not existed in myData", workItemID);
                    log.Warn(message);
                    throw new FaultException<WorkItemNotFoundFault>(new WorkItemNotFoundFault(), new FaultReason(message));
                }

                // The category is taken from the attached asset, so an item with no asset, or with
                // an asset whose category is empty, cannot be mapped to metadata and fails here.
                if (workItem.AttachedAsset == null || string.IsNullOrEmpty(workItem.AttachedAsset.AssetCategory))
                {
                    log.Warn(String.Format("work item : {0} is not attached to with an asset", workItem.ID));
                    throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault { Message = "Either this work item is not attached to with an asset or Asset category associated with Work Item is not specified." },
                                                                          new FaultReason("There is no Asset category specified to perform data retrival"));
                }

                IXmlBasedMetadata metadata =
                    _metadataService.GetWrapper(workItem.AttachedAsset.AssetCategory);

                if (metadata == null)
                {
                    var CnfMessageLog = String.Format("Category with name '{0}' is not enabled for web service.",
                                                      workItem.AttachedAsset.AssetCategory);
                    log.Warn(CnfMessageLog);
                    throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(),
                                                                    new FaultReason(CnfMessageLog));
                }
                return SMPHelper.GenerateWorkItemRecord(metadata, _databaseReader, workItem);
            }
        }
        /// <summary>
        /// numberOfItems defaults to 0, the same count the outstanding lookups pass, and is handed
        /// unchanged to GetFilteredWorkItems.
        /// </summary>
        internal WorkItemRecordContract[] GetWorkItems(string assetCategory, string assetId, bool includeCompleted, int numberOfItems = 0)
        {
            // The checks run in a fixed order (category, asset id, count, metadata). For example,
            // a call with an empty category and a negative count reports only the category fault.
            if (String.IsNullOrEmpty(assetCategory))
            {
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault { Message = "There is no Asset category specified to perform data retrieval" }, new FaultReason("There is no Asset category specified to perform data retrieval"));
            }
            if (String.IsNullOrEmpty(assetId))
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = "Invalid asset id" }, new FaultReason("Invalid asset id"));
            }

            // Zero is allowed and negative counts are rejected; a count of -1 raises an
            // InvalidInputFault before any metadata lookup.
            if (numberOfItems < 0)
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = "Number of Items should not be negative" }, new FaultReason("Number of Items should not be negative"));
            }
            IXmlBasedMetadata metadata = _metadataService.GetWrapper(assetCategory);
            if (metadata == null)
            {
                var CnfMessageLog = String.Format("Category with name '{0}' is not enabled for web service.", assetCategory);
                log.Warn(CnfMessageLog);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(), new FaultReason(CnfMessageLog));
            }

            return GetFilteredWorkItems(assetId, metadata, includeCompleted, numberOfItems).ToArray();
        }

        /// <summary>
        /// Returns the work item with the highest WorkItemID, or 0 when there are none. For
        /// example, stored IDs 3, 7 and 5 sort to 3, 5, 7, and 7 is returned.
        /// </summary>
        internal int GetLastWorkItemId()
        {
            using (UnitOfWork unitOfWork = new UnitOfWork())
            {
                // The collection is bound to this unit of work, so the selected item is read
                // before the using block disposes it.
                var workItems = from wi in new XPCollection<WorkItem>(unitOfWork)
                                orderby wi.WorkItemID
                                select wi;
                var lastWorkItem = workItems.LastOrDefault();
                return lastWorkItem != null ? lastWorkItem.WorkItemID : 0;
            }
        }

        internal InspectionItemContract[] RetrieveAllOutstandingInspectionItemsByAssetCategory(string assetCategory)
        {
            if (String.IsNullOrEmpty(assetCategory))
            {
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault { Message = "There is no Asset category specified to perform data retrieval" }, new FaultReason("There is no Asset category specified to perform data retrieval"));
            }

            IXmlBasedMetadata metadata = _metadataService.GetWrapper(assetCategory);
            if (metadata == null)
            {
                var cnfMessageLog = String.Format("Category with name '{0}' is not enabled for web service.", assetCategory);
                log.Warn(cnfMessageLog);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(), new FaultReason(cnfMessageLog));
            }

            // Uses the same empty asset id, excluded completed items and zero count as the
            // outstanding work item lookup.
            return GetFilteredInspectionItems(String.Empty, metadata, false, 0).ToArray();
        }

        /// <summary>
        /// The name says outstanding, but includeCompleted is forwarded as given, with a count of 0
        /// and the same validation as GetInspectionItems.
        /// </summary>
        internal InspectionItemContract[] RetrieveAllOutstandingInspectionItemsByAssetId(string assetCategory, string assetId, bool includeCompleted)
        {
            return GetInspectionItems(assetCategory, assetId, includeCompleted, 0);
        }

        /// <summary>
        /// This mirrors GetWorkItems: the same validation order and the same faults, except for the
        /// wording of the negative count message.
        /// </summary>
        internal InspectionItemContract[] GetInspectionItems(string assetCategory, string assetId, bool includeCompleted, int numberOfItems = 0)
        {
            if (String.IsNullOrEmpty(assetCategory))
            {
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault { Message = "There is no Asset category specified to perform data retrieval" }, new FaultReason("There is no Asset category specified to perform data retrieval"));
            }
            if (String.IsNullOrEmpty(assetId))
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = "Invalid asset id" }, new FaultReason("Invalid asset id"));
            }
            if (numberOfItems < 0)
            {
                throw new FaultException<InvalidInputFault>(new InvalidInputFault { Message = "Number of Items to return should not be negative" }, new FaultReason("Number of Items to return should not be negative"));
            }
            IXmlBasedMetadata metadata = _metadataService.GetWrapper(assetCategory);
            if (metadata == null)
            {
                var cnfMessageLog = String.Format("Category with name '{0}' is not enabled for web service.", assetCategory);
                log.Warn(cnfMessageLog);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(), new FaultReason(cnfMessageLog));
            }

            return GetFilteredInspectionItems(assetId, metadata, includeCompleted, numberOfItems).ToArray();

        }

        /// <summary>
        /// The items of one inspection (InspectionItemContract.InspectionID is the inspection's ID),
        /// each built with its asset's category metadata, as the category lookups build them.
        /// </summary>
        internal InspectionItemContract[] RetrieveInspectionItemsByInspectionId(int inspectionId)
        {
            // Each row joins one inspection to one asset. The contracts are materialised with
            // ToArray inside the using block because Select is lazy and needs the unit of work
            // still open.
            using (var unitOfWork = new UnitOfWork())
            {
                var inspectionAssets = new XPCollection<InspectionsAssets>(unitOfWork, CriteriaOperator.Parse("Inspections.ID = ?", inspectionId));
                // Metadata is looked up per row from that row's asset category, so one inspection
                // can mix categories. If any category is disabled, the whole call faults.
                return inspectionAssets.Select(item => SMPHelper.GenerateInspectionItem(GetInspectionItemMetadata(item), _databaseReader, item)).ToArray();
            }
        }

        /// <summary>
        /// The item of an inspection for one asset (its asset ID, matched as the asset lookups match
        /// it), or null when the inspection holds no such asset.
        /// </summary>
        internal InspectionItemContract RetrieveInspectionItem(int inspectionId, string assetId)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                // Loads every asset row of the inspection and then searches them in memory for the
                // requested asset.
                var inspectionAssets = new XPCollection<InspectionsAssets>(unitOfWork, CriteriaOperator.Parse("Inspections.ID = ?", inspectionId));
                // Rows whose AssetID is null or empty are skipped before the comparison. The match
                // ignores case under the current culture, so a request for "ab-1" finds a stored
                // "AB-1". When several rows match, the first is used.
                var item = inspectionAssets.FirstOrDefault(i => !string.IsNullOrEmpty(i.Assets.AssetID) && i.Assets.AssetID.Equals(assetId, StringComparison.CurrentCultureIgnoreCase));
                // The metadata lookup and its possible fault happen only once a row matches, so an
                // absent asset returns null rather than a fault.
                return item == null ? null : SMPHelper.GenerateInspectionItem(GetInspectionItemMetadata(item), _databaseReader, item);
            }
        }

        /// <summary>
        /// Shared by both inspection lookups. Unlike the category entry points, it does not check
        /// for an empty category first, so an empty or missing category goes to the metadata
        /// service and gives a CategoryNotFoundFault rather than a CategoryEmptyFault.
        /// </summary>
        private IXmlBasedMetadata GetInspectionItemMetadata(InspectionsAssets inspectionAsset)
        {
            IXmlBasedMetadata metadata = _metadataService.GetWrapper(inspectionAsset.Assets.AssetCategory);
            if (metadata == null)
            {
                var cnfMessageLog = String.Format("Category with name '{0}' is not enabled for web service.", inspectionAsset.Assets.AssetCategory);
                log.Warn(cnfMessageLog);
                throw new FaultException<CategoryNotFoundFault>(new CategoryNotFoundFault(), new FaultReason(cnfMessageLog));
            }
            return metadata;
        }


    }
}
