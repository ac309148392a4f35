using System;
using System.Collections.Generic;
using System.ServiceModel;
using myDataWebService.Data;
using myDataWebService.Data.FaultContracts;
using myDataWebService.Data.Parameter_ReturnValueContracts;

namespace myDataWebService
{
    /// <summary>
    /// This namespace is written into every request, response and fault message. Changing it makes
    /// existing client proxies fail to match operations, so it has to stay fixed as long as
    /// deployed clients exist.
    /// </summary>
    [ServiceContract(Namespace = "urn://webservices.cysalix.com")]
    public interface IMyDataSMPService
    {

        /// <summary>
        /// Operation names come from the method names, and WCF rejects two operations with the same
        /// name. Any new overload needs a distinct OperationContract Name, or existing names must
        /// stay unchanged for current clients.
        /// </summary>
        [OperationContract]
        int GetVersion();

        /// <summary>
        /// Only members marked with OperationContract are exposed. The summary sits after the
        /// attribute but still documents this method.
        /// </summary>
        [OperationContract]
        /// <summary>
        /// Returns Information about the Current Version of the Web Services
        /// </summary>
        string GetApplicationVersion();

        /// <summary>
        /// Retrieve All OutStanding Work Items By Category.
        /// </summary>
        /// <param name="assetCategory">Asset category to filter on.</param>
        /// <returns>An array of work item record contracts.</returns>
        [OperationContract]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        WorkItemRecordContract[] RetrieveAllOutstandingWorkItemsByAsset(string assetCategory);

        /// <summary>
        /// Retrieves a work item by its id.
        /// </summary>
        /// <param name="workItemId">The work item id to use in the search.</param>
        [OperationContract]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(WorkItemNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        WorkItemRecordContract RetrieveWorkItemByID(int workItemId);

        /// <summary>
        /// Update the Work Item for the Given Work Item ID.
        /// </summary>
        /// <param name="workItemRecord">The work item to update.</param>
        [OperationContract]
        ResponseContract UpdateWorkItem(WorkItemRecordContract workItemRecord);

        /// <summary>
        /// Updates a number of work items at the same time.
        /// </summary>
        /// <param name="workItemRecords">The work items for update.</param>
        [OperationContract]
        ResponseContract[] UpdateWorkItems(WorkItemRecordContract[] workItemRecords);

        /// <summary>
        /// Close the Given Work Item
        /// </summary>
        /// <param name="workItemRecord">Work Item Record Contract.</param>
        [OperationContract]
        ResponseContract CloseWorkItem(WorkItemRecordContract workItemRecord);

        /// <summary>
        /// Close the Given Work Items
        /// </summary>
        /// <param name="workItemRecords">The work item records to close.</param>
        [OperationContract]
        ResponseContract[] CloseWorkItems(WorkItemRecordContract[] workItemRecords);

        /// <summary>
        /// Creates a new Reactive Work Item For The Given Asset and Defect Unit.
        /// </summary>
        /// <param name="workItemRecord">Work Item Record Contract.</param>
        [OperationContract]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(AssetNotFoundFault))]
        [FaultContract(typeof(WorkItemNotFoundFault))]
        [Obsolete("Please Use CreateWorkItem method to create Work Item and associate Inspection.")]
        WorkItemRecordContract CreateReactiveWorkItem(WorkItemRecordContract workItemRecord);

        /// <summary>
        /// Creates a new Reactive Work Item For The Given Entity and Associated Entity Id.
        /// </summary>
        /// <param name="workItemRecord">Work Item Record Contract.</param>
        [OperationContract]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(InspectionNotFoundFault))]
        [FaultContract(typeof(InvalidInputFault))]
        [FaultContract(typeof(AssetNotFoundFault))]
        [FaultContract(typeof(WorkItemNotFoundFault))]
        [FaultContract(typeof(WorkTicketAssociatedEntityUpdateFault))]
        WorkItemRecordContract CreateWorkItem(WorkItemRecordContract workItemRecord, EntityType entityType, int? associatedEntityId, GeoPointContract geoPoint = null);

        /// <summary>
        /// Only faults of the types listed here reach clients as typed faults. Any other exception
        /// arrives as a general fault, so a new failure case that clients must handle needs its own
        /// FaultContract entry.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        InspectionItemContract[] GetOutstandingInspectionItemsByAssetCategory(string assetCategory);

        /// <summary>
        /// Retrieves Inspection Items By InspectionID.
        /// </summary>
        /// <param name="inspectionId">Inspection Id.</param>
        [OperationContract]
        InspectionItemContract[] RetrieveInspectionItemsByInspectionID(int inspectionId);

        /// <summary>
        /// Retrieves a single inspection item.
        /// </summary>
        /// <param name="inspectionId">ID of the inspection the item is associated with.</param>
        /// <param name="assetId">The string ID of the asset.</param>
        /// <returns>An InspectionItemContract representing the item requested.</returns>
        [OperationContract]
        InspectionItemContract RetrieveInspectionItem(int inspectionId, string assetId);

        /// <summary>
        /// Main API for Updating Inspection Items. To Close please use the CloseInspection API below.
        /// </summary>
        /// <param name="inspections">Array of Inspection Item Contract.</param>
        [OperationContract]
        ResponseContract[] UpdateInspection(InspectionItemContract[] inspections);

        /// <summary>
        /// Updates a billOfQuantity.
        /// </summary>
        /// <param name="workItemId">The id of the work item for the boq record.</param>
        /// <param name="boqRecord">The BOQ record to update.</param>
        [OperationContract]
        ResponseContract UpdateBillOfQuantity(int workItemId, BillOfQuantityRecordContract boqRecord);

        /// <summary>
        /// Closes the given inspection.
        /// </summary>
        /// <param name="inspectionItem">The inspection item to close.</param>
        [OperationContract]
        ResponseContract CloseInspectionItem(InspectionItemContract inspectionItem);

        /// <summary>
        /// Closes the given inspections.
        /// </summary>
        /// <param name="inspectionItems">The inspection items to close.</param>
        [OperationContract]
        ResponseContract[] CloseInspectionItems(InspectionItemContract[] inspectionItems);

        /// <summary>
        /// Retrieves the number of Outstanding Items by Category and Asset.
        /// </summary>
        /// <param name="category">Category, mandatory.</param>
        /// <param name="assetId">AssetId, optional.</param>
        /// <param name="numberOfItems">Number of Work Items to return.</param>
        [OperationContract]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        WorkItemRecordContract[] GetOutstandingWorkItems(string category, string assetId, int numberOfItems);

        /// <summary>
        /// Retrieves Outstanding Work Items and Optionally Completed Work Items by Category and Asset.
        /// </summary>
        /// <param name="category">Category, mandatory.</param>
        /// <param name="assetId">AssetId, optional.</param>
        /// <param name="includeCompleted">If true, Completed Work Items will be Included in the Search, else Only Outstanding Work Items, optional.</param>
        [OperationContract]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        WorkItemRecordContract[] GetWorkItems(string category, string assetId, bool includeCompleted);

        /// <summary>
        /// Returns the last WorkItemID used in the database.
        /// </summary>
        [OperationContract]
        int GetLastWorkItemId();

        /// <summary>
        /// The singular name returns an array, like GetInspectionItem below, so renaming either to
        /// match would change the published operation name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        InspectionItemContract[] GetOutstandingInspectionItem(string category, string assetId, int numberOfItems);

        /// <summary>
        /// includeCompleted widens the search in the same way as in GetWorkItems: false limits
        /// results to outstanding items.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        InspectionItemContract[] GetInspectionItem(string category, string assetId, bool includeCompleted);

        /// <summary>
        /// Declares EntityNotFound for a missing request and InvalidInputFault for a rejected id,
        /// so clients can tell an absent record from a bad argument.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(EntityNotFound))]
        [FaultContract(typeof(InvalidInputFault))]
        CustomerRequestItemContract GetCustomerRequestById(int customerRequestId);

        /// <summary>
        /// Takes no includeCompleted flag, so only open requests are asked for. Use
        /// GetCustomerRequestItem when completed requests are needed too.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        CustomerRequestItemContract[] GetOpenCustomerRequestItem(string category, string assetId);

        /// <summary>
        /// Unlike the open-request query, this one can also raise InvalidInputFault, so clients
        /// must handle a rejected argument as well as category faults.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(InvalidInputFault))]
        CustomerRequestItemContract[] GetCustomerRequestItem(string category, string assetId, bool includeCompleted);

        /// <summary>
        /// Filters by external type and not by asset, so assetId plays no part in this query.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(InvalidInputFault))]
        CustomerRequestItemContract[] GetCustomerRequestItemForExternalType(string category, string externalType);

        /// <summary>
        /// Returns a single contract and not an array. Category, external type and external id
        /// together pick out one customer request.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(InvalidInputFault))]
        CustomerRequestItemContract GetCustomerRequestForExternalInformation(string category, string externalType, string externalID);

        /// <summary>
        /// numberOfItems limits how many records come back. InvalidInputFault is declared here,
        /// unlike in GetOutstandingWorkItems, so an unacceptable count can be reported as a fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(InvalidInputFault))]
        WorkItemRecordContract[] GetCompletedWorkItems(string category, string assetId, int numberOfItems);

        /// <summary>
        /// This mirrors GetCompletedWorkItems for inspections and declares the same three fault
        /// types.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(InvalidInputFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        InspectionItemContract[] GetCompletedInspectionItems(string category, string assetId, int numberOfItems);

        /// <summary>
        /// The default values on associateToAsset and geoPoint apply only to callers compiled
        /// against this interface. WSDL does not carry C# defaults, so service clients must send
        /// both values themselves.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(InvalidInputFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        CustomerRequestItemContract CreateCustomerRequest(CustomerRequestItemContract customerRequestItem, bool associateToAsset = true, GeoPointContract geoPoint = null);

        /// <summary>
        /// Returns SMPEntityResponseContract Array.
        /// E.g. Can be used to build a smp summary gadget.
        /// Returns:
        ///     SMPEntityResponseContract.
        /// </summary>
        /// <param name="criteria">WorkspaceRestrictedAssetDataFilter Criteria.</param>
        /// <returns>Returns SMPEntityResponseContract Array.</returns>
        [OperationContract]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(InvalidInputFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        SMPEntityResponseContract[] GetAllOutstandingSMPItems(WorkspaceRestrictedAssetDataFilter criteria, DateTime fromDate, int numberOfItems);

        /// <summary>
        /// The false default for isActiveOnly is not published in the service metadata. A remote
        /// client that omits the value gets the serializer's default for bool, which happens to
        /// match.
        /// </summary>
        [OperationContract]
        ContactContract[] GetContacts(bool isActiveOnly = false);

        /// <summary>
        /// Returns a bool and not per-item responses, so a client cannot learn from the return
        /// value which of the given work item ids were assigned.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(InvalidInputFault))]
        bool AssignWorkItems(int[] workItemsIds, int contactId, DateTime scheduledTime);

        /// <summary>
        /// Retrieve Defect Groups by Asset Category.
        /// </summary>
        /// <param name="categoryIdentifier">Category Description.</param>
        /// <returns>Returns DefectGroupContract Array.</returns>
        [OperationContract]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        DefectGroupContract[] GetDefectGroups(string categoryIdentifier);

        /// <summary>
        /// Retrieve Defect Groups by Asset Category and Checklist.
        /// </summary>
        /// <param name="categoryIdentifier">Category Description.</param>
        /// <param name="checklistName">Check list Category Description.</param>
        /// <returns>Returns DefectGroupContract Array.</returns>
        [OperationContract]
        [FaultContract(typeof(InvalidInputFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        DefectGroupContract[] GetDefectGroupsByChecklist(string categoryIdentifier, string checklistName);

        /// <summary>
        /// Retrieves the different terminology aliases used to describe SMP entities in Trendstar.
        /// </summary>
        [OperationContract]
        CustomTerminologyContract GetAliasForSMPEntities();

        /// <summary>
        /// The same contract type is used for the input and the result, so the returned value is
        /// the way for the caller to see what was created.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(InvalidInputFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        InspectionContracts CreateInspection(InspectionContracts inspectionItem);


        /// <summary>
        /// Returns Optional Check Lists by Asset Category.
        /// </summary>
        /// <param name="categoryIdentifier">Category Identifier.</param>
        /// <returns>Returns CheckListContract Array.</returns>
        [OperationContract]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        CheckListContract[] GetCheckList(string categoryIdentifier);

        /// <summary>
        /// Retrieves Work Activities by Asset Category and Defect Name.
        /// </summary>
        /// <param name="assetCategory">the asset category type</param>
        /// <param name="defectName">The defect name identifier</param>
        [OperationContract]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(InvalidInputFault))]
        WorkActivityContract[] GetPlannedWorkActivity(string assetCategory, string defectName);

        /// <summary>
        /// Retrieves Work Activities by Asset Category and Defect Name.
        /// </summary>
        /// <param name="assetCategory">the asset category type</param>
        /// <param name="defectName">The defect name identifier</param>
        [OperationContract]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(InvalidInputFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        WorkActivityContract[] GetActualWorkActivity(string assetCategory, string defectName);

        /// <summary>
        /// Returns Response Time for given Asset Category, Defect Name, Heirarchy and LocalPriorityFactor.
        /// </summary>
        /// <param name="assetCategory">Asset Category.</param>
        /// <param name="defectName">DefectName.</param>
        /// <param name="hierarchy">Heirarchy.</param>
        /// <param name="localPriorityFactor">Local Priority Factor.</param>
        /// <returns>Returns TimeSpan.</returns>
        [OperationContract]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        TimeSpan? GetResponseTime(string assetCategory, string defectName, string hierarchy, string localPriorityFactor);

        /// <summary>
        /// Returns ResponseTimeContract Contracts for given Asset Category.
        /// </summary>
        /// <param name="assetCategory">Asset Category.</param>
        /// <returns>Returns ResponseTimeContract Array."</returns>
        [OperationContract]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        Data.SMPContracts.ResponseTimesContract[] GetResponseTimes(string assetCategory);

        /// <summary>
        /// Retrieves a single response time for a work item.
        /// </summary>
        /// <param name="workItemRecordContract">The work item record contract.</param>
        /// <returns>Returns WorkItemRecordContract.</returns>
        [OperationContract]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(CategoryNotFoundFault))]
        WorkItemRecordContract CalculateResponseTime(WorkItemRecordContract workItemRecordContract);

        /// <summary>
        /// This is the external-type variant of GetSegregatedCustomerRequests. It adds
        /// InvalidInputFault because it takes the extra externalType argument.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(InvalidInputFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        CustomerRequestItemContract[] GetSegregatedCustomerRequestsByExternalType(string assetCategory, string externalType);

        /// <summary>
        /// Takes only the asset category, so the segregation is not narrowed by external type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        CustomerRequestItemContract[] GetSegregatedCustomerRequests(string assetCategory);

        /// <summary>
        /// The IEnumerable&lt;int&gt; parameter is carried on the wire as a plain sequence of
        /// integers, so a client proxy sees an array or list. The server receives a deserialized
        /// collection, not a lazy query.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(InvalidInputFault))]
        CustomerRequestItemContract[] ResetCustomerRequestIntegrationStatus(string assetCategory, IEnumerable<int> customerRequestIDs, string externalType, bool integrationStatus);

        /// <summary>
        /// Declares InvalidColumnFault on top of the usual faults, so the filter criteria can be
        /// rejected for the columns they name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(InvalidColumnFault))]
        [FaultContract(typeof(InvalidInputFault))]
        SMPEntityResponseContract[] GetUserSpecificOutstandingCustomerRequests(int userContactId, UserRestrictedAssetDataFilter[] criteria, DateTime fromDate, int numberOfItems);

        /// <summary>
        /// overDue is a separate switch from fromDate and numberOfItems. This matches the work item
        /// variant below.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(InvalidColumnFault))]
        [FaultContract(typeof(InvalidInputFault))]
        SMPEntityResponseContract[] GetUserSpecificOutstandingInspectionItems(int userContactId, UserRestrictedAssetDataFilter[] criteria, DateTime fromDate, int numberOfItems, bool overDue);

        /// <summary>
        /// The signature is the same as for the inspection variant, so both kinds can be queried
        /// with one set of filter and paging values.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(InvalidColumnFault))]
        [FaultContract(typeof(InvalidInputFault))]
        SMPEntityResponseContract[] GetUserSpecificOutstandingWorkItems(int userContactId, UserRestrictedAssetDataFilter[] criteria, DateTime fromDate, int numberOfItems, bool overDue);

        /// <summary>
        /// Takes a single workspace filter, while the per-entity user queries take arrays of user
        /// filters. It returns counts and not items.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CategoryNotFoundFault))]
        [FaultContract(typeof(CategoryEmptyFault))]
        [FaultContract(typeof(InvalidColumnFault))]
        [FaultContract(typeof(InvalidInputFault))]
        SMPEntityCountContract[] GetAllUserSpecificOverdueSMPItemsCount(int userContactId, WorkspaceRestrictedAssetDataFilter criteria, DateTime fromDate);

        /// <summary>
        /// startId and endId define the range of comment ids. InvalidInputFault is the declared way
        /// to reject a range the service will not accept.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(InvalidInputFault))]
        CommentContract[] GetCommentsByIdRange(int startId, int endId);

        /// <summary>
        /// Declares only InvalidInputFault, so a missing comment is not signalled by EntityNotFound
        /// the way a missing customer request is.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(InvalidInputFault))]
        CommentContract GetCommentById(int commentId);

        /// <summary>
        /// Takes no arguments and declares no faults. Clients can combine it with
        /// GetAllCommentsAfterCommentId to fetch comments step by step.
        /// </summary>
        [OperationContract]
        CommentContract GetLastComment();

        /// <summary>
        /// The includeParamIdComment default is not part of the published contract, so remote
        /// clients send the value explicitly. The name suggests it decides whether the comment with
        /// the given id is returned along with the later ones.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(InvalidInputFault))]
        CommentContract[] GetAllCommentsAfterCommentId(int commentId, bool includeParamIdComment = false);

        /// <summary>
        /// Declares three faults: one for a bad argument, one when the customer request is absent,
        /// and one when the document shortcut cannot be made.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(InvalidInputFault))]
        [FaultContract(typeof(EntityNotFound))]
        [FaultContract(typeof(CustomerRequestDocumentFault))]
        string CreateCustomerRequestDocumentShortcut(int customerRequestId, string documentName, string url);


        /// <summary>
        /// To retrieve the SMP image list.
        /// </summary>
        /// <param name="smpType">EntityType.</param>
        /// <param name="Id">Inspection Item ID/ Work Item ID.</param>
        /// <returns>Returns the images.</returns>
        [OperationContract]
        [FaultContract(typeof(WorkItemNotFoundFault))]
        Data.AssetRegisterContracts.ImageThumbnailDataContract[] GetSmpImageList(EntityType smpType, string Id);

        /// <summary>
        /// To retrieve the full resolution of the images.
        /// </summary>
        /// <param name="smpType">EntityType.</param>
        /// <param name="Id">Inspection Item ID/ Work Item ID.</param>
        /// <param name="filename">Name of the file.</param>        
        /// <returns>Returns the images.</returns>
        [OperationContract]
        [FaultContract(typeof(WorkItemNotFoundFault))]
        [FaultContract(typeof(ImageNotFoundFault))]
       Data.AssetRegisterContracts.ImageDataContract GetSmpImageDetails(EntityType smpType, string Id, string filename);

        /// <summary>
        /// To retrieve the SMP image.
        /// </summary>
        /// <param name="smpType">EntityType.</param>
        /// <param name="Id">InspectionItem ID/WorkItem ID.</param>
        /// <param name="filename">Name of the file.</param>
        /// <param name="isThumbNail">Thumbnail creation is Optional.</param>
        /// <returns>Returns the images.</returns>
        [OperationContract]
        [FaultContract(typeof(WorkItemNotFoundFault))]
        [FaultContract(typeof(ImageNotFoundFault))]
        Byte[] GetSmpImage(EntityType smpType, string Id, string filename, bool isThumbNail);

        /// <summary>
        /// Returns only ids. Clients need RetrieveWorkItemByID for each id to get full records.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(EntityNotFound))]
        [FaultContract(typeof(InvalidInputFault))]
        int[] GetAssociatedWorkItemIdsByCustomerRequestId(int customerRequestId);

        /// <summary>
        /// Takes and returns the same contract type. Clients pass the projections they want filled
        /// or checked and read the results from the returned array.
        /// </summary>
        [OperationContract]
        Data.AssetRegisterContracts.GeoProjectionContract[] GetProjections(Data.AssetRegisterContracts.GeoProjectionContract[] geoProjectionContracts);
    }
}
