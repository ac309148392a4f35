/*
 * Serves the SMP operations of a WCF service contract: work items, inspections, customer requests,
 * comments, lookups, images, documents and geospatial projections. The constructor checks the
 * licence, builds one database service from the configured connection string, registers an access
 * control manager, and then wires the reader, writer, terminology, document, image and geospatial
 * services so they share that database service and its metadata. Every public operation writes a
 * debug line naming the current user and then hands its work to one of those services. Reads
 * mostly go to the SMP read service and writes to the SMP update service, while image calls are
 * routed by entity type. Create operations can follow with a spatial point insert keyed by the ID
 * of the new record. Configuration and licensing are taken from the static ServiceLocator, so both
 * must be registered there before any instance is constructed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using myDataWebService.Data;
using System.Diagnostics;
using myDataWebService.Data.Parameter_ReturnValueContracts;
using myDataWebService.Data.SMPContracts;

#region Database
using myDataWebService.Engine;
using myDataWebService.Engine.SelviLia;
using Cysalix.Data.Database;
#endregion Database

using myDataWebService.Engine.TerminologySource;
using myDataWebService.ServiceHost;
using myDataWebService.Services;
using myDataWebService.Services.CustomTerminologyService;
using myDataWebService.Services.DocumentService;
using myDataWebService.Services.GeoSpatialService;
using myDataWebService.Services.ImageService;
using myDataWebService.Services.LicenseService;
using myDataWebService.Services.ReaderService;
using myDataWebService.Services.WriterService;
using log4net;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Util;
using myDataWebService.Data.AssetRegisterContracts;
using myDataWebService.Data.FaultContracts;
using System.Security.Policy;
using System.Transactions;

namespace myDataWebService
{
    /// <summary>
    /// Sets the XML namespace WCF uses for this service's metadata and messages, so changing it
    /// changes the contract that existing clients bind to.
    /// </summary>
    [ServiceBehavior(Namespace = "urn://webservices.cysalix.com")]
    public class MyDataSMPService : IMyDataSMPService
    {
        #region Private Properties
        /// 2014-10-02: Update version stored in our constant to enable compatability checks from the client
        private const int Version = 2;
        /// <summary>
        /// Every service field below is assigned once in the constructor and then shared by all
        /// operations of this instance; the read and update services both receive the same database
        /// reader.
        /// </summary>
        private readonly SMPReadService _smpReadService;
        private readonly SMPUpdateService _smpUpdateService;
        /// <summary>
        /// Built over the database service and metadata, and handed to both SMP services, so they
        /// read through one reader.
        /// </summary>
        private readonly IDatabaseReader _databaseReader;
        private readonly IDatabaseService _databaseService;
        /// <summary>
        /// Holds only the reading side of the terminology chain built in the constructor; nothing
        /// in this class writes terminology.
        /// </summary>
        private readonly CustomTerminologyService _customTerminologyService;
        /// <summary>
        /// Saves document shortcuts below the share directory's Documents folder and writes its
        /// database records through the shared database writer.
        /// </summary>
        private readonly IDocumentService _documentService;
        /// <summary>
        /// Serves thumbnails, details and image bytes from the share directory's Photos folder, one
        /// image type for each SMP entity kind.
        /// </summary>
        private readonly IImageService _imageService;
        /// <summary>
        /// Receives the reader service in the constructor, so it must be built after
        /// _geoSpatialReaderService.
        /// </summary>
        private readonly IGeoSpatialWriterService _geoSpatialWriterService;
        private readonly IGeoSpatialReaderService _geoSpatialReaderService;

        /// <summary>
        /// Looks the configuration up in ServiceLocator on every access with no caching, and gets
        /// null when no IConfigurationService has been registered, which makes every use below
        /// depend on that registration existing first.
        /// </summary>
        private IConfigurationService ConfigService
        {
            get
            {
                return ServiceLocator.Get<IConfigurationService>();
            }
        }

        #endregion Private Properties

        /// <summary>
        /// Default Constructor. Initialise the services and fetch all required parameters for these services.
        /// This can be used as a external mechanism for testing since this has an empty constructor
        /// </summary>
        public MyDataSMPService()
        {
            // Runs before any database or configuration work, so an invalid or missing licence
            // stops construction with a typed fault before a connection is made.
            CheckLicense();
            // The connection string comes from the registered configuration service, and the
            // factory's database service becomes the single one shared by every service built
            // below.
            var databaseServiceFactory = new DatabaseServiceFactory(ConfigService.ConnectionString);
            // Must be assigned before the access-control registration and before the first
            // MetadataService read, because both use _databaseService when they have to build a
            // new object.
            _databaseService = databaseServiceFactory.DatabaseService;
            // Registers an access manager only when none exists yet, so the first instance
            // constructed in the process decides which manager is used.
            RegisterWebServiceAccessControlManager();
            
            // Each MetadataService read here can return the registered component or build a new
            // helper, so the reader and the two SMP services below may not share one metadata
            // object unless a component is registered.
            _databaseReader = new DatabaseReader(MetadataService,_databaseService);
            // The read and update services take the same _databaseReader, so they see the data
            // through the same reader object.
            _smpReadService = new SMPReadService(MetadataService,_databaseReader);
            _smpUpdateService = new SMPUpdateService(MetadataService, _databaseReader);
            
            //while deciding to support changes to custom terminology, following call has to be changed to include UI Terminology source?.
            //another way of doing this is to separate CustomTerminology service into reader and writer to avoid such situations
            //As of now, since we only need var manager only for reading API and variable manager service takes custom terminology source 
            //as one of the optional parameters this has been created inline and just passed through the constructor.
            var variableManagerService = new VariableManagerService(_databaseService, false);
            // The terminology path runs from the variable manager through the terminology source
            // and reader into the custom terminology service, and only reading calls are made on
            // it.
            ITerminologySource terminologySource = new TerminologySource(variableManagerService);
             // The reader wraps the source that was just built; the custom terminology service
             // below sees only this reader.
             ITerminologyReader terminologyReader = new TerminologyReader(terminologySource);  
             // Used only by GetAliasForSMPEntities.
             _customTerminologyService = new CustomTerminologyService(terminologyReader);

            // One writer instance is shared by the document, image and geospatial writer services,
            // so all their database writes go through the same object.
            var databaseWriter = new DatabaseWriter(MetadataService, _databaseService);

            //Document Service
            string documentPath = string.Concat(ConfigService.ShareDirectory, Path.DirectorySeparatorChar, "Documents");
            // The path joins the configured share directory, the platform separator and
            // "Documents"; for example a share directory of D:\Share gives D:\Share\Documents on
            // Windows.
            var documentHelperService = new DocumentHelper(documentPath);
            _documentService = new DocumentService(MetadataService, _databaseService, documentHelperService,
                                                  databaseWriter);

            //Image Service
            string imagePath = string.Concat(ConfigService.ShareDirectory, Path.DirectorySeparatorChar, "Photos");
            // Built the same way as the document path but ending in "Photos", so documents and
            // images live in sibling folders under the share directory.
            var imageHelper = new ImageHelper(imagePath);
            _imageService = new ImageService(MetadataService, _databaseService, imageHelper, databaseWriter);

            //Geo Spatial Services
            _geoSpatialReaderService = new GeoSpatialReaderService(MetadataService);
            // The writer is given the reader service created on the line above, which is why the
            // two are built in this order.
            _geoSpatialWriterService = new GeoSpatialWriterService(databaseWriter, _geoSpatialReaderService);
        }

        /// <summary>
        /// Tries the AppToolKit component first and builds a new helper only when no component is
        /// registered, so the object returned depends on global registration state at the time of
        /// each read.
        /// </summary>
        private IMetadataService MetadataService
        {
            get
            {
                // GetComponent is called twice, once for this check and once for the cast below; a
                // registered component that is not an IMetadataService would fail at that cast.
                if (AppToolKit.GetInstance().GetComponent("MetadataService") != null)
                {
                    return (IMetadataService)AppToolKit.GetInstance().GetComponent("MetadataService");
                }

                // The fallback is built from the configured instance base path and
                // _databaseService, so it only works after the constructor has assigned the
                // database service.
                return new MetadataServiceInstanceHelper(ConfigService.CurrentInstanceBasePath, _databaseService).MetaDataServiceInstance;
            }
        }

        /// <summary>
        /// Makes sure an access control manager is registered in the process-wide AppToolKit under
        /// a fixed component name, and uses this instance's database service when it has to create
        /// one.
        /// </summary>
        private void RegisterWebServiceAccessControlManager()
        {
            //Register AccessControlManager
            var accessControlManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as IAccessControlManager;
            // A component registered under that name that does not implement IAccessControlManager
            // makes the as-cast yield null, and in that case a WebserviceAccessManager is
            // registered in its place.
            if (accessControlManager != null)
                return;

            //Instantiate WebserviceAccessManager
            accessControlManager = new WebserviceAccessManager(_databaseService);
            // The registration is process-wide, so every later instance finds this manager and
            // skips creating its own.
            AppToolKit.GetInstance().RegisterComponent("MyData.Component.AccessControl", accessControlManager);
        }

        /// <summary>
        /// Returns the contract version held in the Version constant (2), which is separate from
        /// the assembly version that GetApplicationVersion reports.
        /// </summary>
        public int GetVersion()
        {
            // 2014-10-02: Return the version to enable compatability checks from the client
            return Version;
        }
        #region SMP Common


        /// <summary>
        /// Get Application version
        /// </summary>
        public string GetApplicationVersion()
        {
            // Every operation logs at debug level with CurrentUser, which is why CurrentUser is
            // read even by operations that do not otherwise use it.
            Log.DebugFormat("GetApplicationVersion executed by {0}", CurrentUser);
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // The version comes from the assembly holding this class, not from the hosting
            // process.
            Version version = executingAssembly.GetName().Version;
            var applicationVersion = string.Format("{0}.{1}.{2} Revision {3} ",
                                                   version.Major,
                                                   version.Minor, version.Build,
                                                   version.Revision);
            return applicationVersion;
        }

        #endregion SMP Common

        #region Read Operations

        #region Work Items

        /// <summary>
        /// Retrieve All outstanding Work items for a given Asset Category
        /// </summary>
        /// <param name="assetCategory">Given Asset Category</param>
        /// <returns>List of all Work items i.e. Work Item Record</returns>
        public WorkItemRecordContract[] RetrieveAllOutstandingWorkItemsByAsset(string assetCategory)
        {
            Log.DebugFormat("Executing method to get outstanding Work Items Item(s) by asset category for User: {0}", CurrentUser);
            // Passes the category through unchanged; any filtering and null handling happen in the
            // read service.
            return _smpReadService.RetrieveAllOutstandingWorkItemsByAssetCategory(assetCategory);
        }

        /// <summary>
        /// Retrieve Work Item by its Id
        /// </summary>
        /// <param name="workItemId">Work Item Id</param>
        /// <returns>Work Item Record</returns>
        public WorkItemRecordContract RetrieveWorkItemByID(int workItemId)
        {
            Log.DebugFormat("Executing method to get Work item by Work Item ID for User: {0}", CurrentUser);
            return _smpReadService.RetrieveWorkItemById(workItemId);
        }

        #endregion Work Items

        #region Inspection Items
        
        /// <summary>
        /// Retrieve Inspection Item by Inspection ID
        /// </summary>
        /// <param name="inspectionId">Inspection ID</param>
        /// <returns>List of Inspection Items</returns>
        public InspectionItemContract[] RetrieveInspectionItemsByInspectionID(int inspectionId)
        {
            Log.DebugFormat("Executing method to retrive Inspections Item by ID for User: {0}", CurrentUser);
            // Returns every inspection item under one inspection, while RetrieveInspectionItem
            // below picks a single item by asset.
            return _smpReadService.RetrieveInspectionItemsByInspectionId(inspectionId);
        }
        
        /// <summary>
        /// Retrieve specific Inspection Item
        /// </summary>
        /// <param name="inspectionId">Inspection ID</param>
        /// <param name="assetId">Asset Id</param>
        /// <returns>Inspection Item</returns>
        public InspectionItemContract RetrieveInspectionItem(int inspectionId, string assetId)
        {
            Log.DebugFormat("Executing method to retrive Inspections Item by ID and Asset ID for User: {0}", CurrentUser);
            // Narrows to one item by combining the inspection ID with the asset ID.
            return _smpReadService.RetrieveInspectionItem(inspectionId, assetId);
        }

        /// <summary>
        /// Retrieve Outstanding Inspections Item for a given Asset Category
        /// </summary>
        /// <param name="assetCategory">Given Asset Category</param>
        /// <returns>List of all Inspection Item(s) i.e. Inspection Items</returns>
        public InspectionItemContract[] GetOutstandingInspectionItemsByAssetCategory(string assetCategory)
        {
            Log.DebugFormat("Executing method to get outstanding Inspections Item(s) by asset category for User: {0}", CurrentUser);
            return _smpReadService.RetrieveAllOutstandingInspectionItemsByAssetCategory(assetCategory);
        }

        #endregion Inspection Items

        #region Customer Request Items

        /// <summary>
        /// Get Customer Request by Id
        /// </summary>
        /// <param name="customerRequestId">Customer Request Id</param>
        /// <returns>Customer Request Item</returns>
        public CustomerRequestItemContract GetCustomerRequestById(int customerRequestId)
        {
            Log.DebugFormat("Executing method to get specific Customer request Item for User: {0}", CurrentUser);
            // Returns the single request for the ID; GetAssociatedWorkItemIdsByCustomerRequestId
            // below returns only IDs of linked work items, not the records.
            return _smpReadService.GetCustomerRequestById(customerRequestId);
        }

        public int[] GetAssociatedWorkItemIdsByCustomerRequestId(int customerRequestId)
        {
            Log.DebugFormat("Executing method to get list of work item ids associated to a specific Customer request for User: {0}", CurrentUser);
            return _smpReadService.GetAssociatedWorkItemIdsByCustomerRequestId(customerRequestId);
        }

        /// <summary>
        /// Get Open Customer Request Item list for a given Asset Category
        /// </summary>
        /// <param name="category">Given Asset Category</param>
        /// <param name="assetId">Asset ID</param>
        /// <returns>List of open Customer Request Item(s)</returns>
        public CustomerRequestItemContract[] GetOpenCustomerRequestItem(string category, string assetId)
        {
            Log.DebugFormat("Executing method to get Open Customer request Item(s) for User: {0}", CurrentUser);
            // Delegates to GetCustomerRequestItem with includeCompleted set to false, so a single
            // call writes two debug lines.
            return GetCustomerRequestItem(category, assetId, false);
        }

        /// <summary>
        /// Get Outstanding or Completed Customer request Item list for given Asset Category (nullable) and Asset ID (nullable)
        /// </summary>
        /// <param name="category">Given Asset Category (nullable)</param>
        /// <param name="assetId">Asset ID (nullable)</param>
        /// <param name="includeCompleted">To get Outstanding (false) or Completed (true) records</param>
        /// <returns>List of Outstanding or completed Customer Request Item(s)</returns>
        public CustomerRequestItemContract[] GetCustomerRequestItem(string category, string assetId, bool includeCompleted)
        {
            Log.DebugFormat("Executing method to get Customer request Item(s) for User: {0}", CurrentUser);
            // Category and asset ID are passed as given, null included, and the read service is
            // called with a fixed trailing argument of 0.
            return _smpReadService.GetCustomerRequestItems(category, assetId, includeCompleted, 0);
        }

        /// <summary>
        /// Create Customer Request Item
        /// </summary>
        /// <param name="customerRequestItem">Customer Request Item</param>
        /// <param name="associateToAsset">Associate to Asset</param>
        /// <param name="geoPointContract">GeoPointContract (Default value is null)</param>        
        /// <returns>Customer Request Item</returns>
        public CustomerRequestItemContract CreateCustomerRequest(CustomerRequestItemContract customerRequestItem, bool associateToAsset = true, GeoPointContract geoPointContract = null)
        {
            Log.DebugFormat("Executing method to create Customer Request for User: {0}.", CurrentUser);
            // The request is created first because the spatial insert below needs the ID the
            // update service assigns; associateToAsset defaults to true when the caller leaves it
            // out.
            var createdCustomerRequestItem = _smpUpdateService.CreateCustomerRequest(customerRequestItem, associateToAsset);

            // A spatial point is written only when a point was supplied, so without one the
            // request is created with no spatial data.
            if (geoPointContract != null)
            {
                // Runs as a separate call after the request is created, keyed by the returned
                // CustomerRequestID; an exception here reaches the caller even though the request
                // creation has already returned.
                _geoSpatialWriterService.InsertCustomerRequestSpatialPointData(CurrentUser, createdCustomerRequestItem.CustomerRequestID, geoPointContract);
            }

            return createdCustomerRequestItem;
        }

        #endregion Customer Request Items

        #region SMP Items
        /// <summary>
        /// Get unfinished SMP Item list
        /// </summary>
        /// <param name="criteria">Criteria</param>
        /// <param name="fromDate">From Date</param>
        /// <param name="numberOfItems">Number of Items</param>
        /// <returns>List of unfinished SMP Items</returns>
        public SMPEntityResponseContract[] GetAllOutstandingSMPItems(WorkspaceRestrictedAssetDataFilter criteria, DateTime fromDate, int numberOfItems)
        {
            Log.DebugFormat("Executing method to get all SMP upcoming item(s) for User: {0}", CurrentUser);
            // Uses the OUTSTANDING filter type with the workspace filter, start date and item
            // count passed through unchanged.
            return _smpReadService.GetSmpEntities(EntityFilterType.OUTSTANDING, criteria, fromDate, numberOfItems);
        }

        /// <summary>
        /// Get all User assigned Outstanding Customer request item(s)
        /// </summary>
        /// <param name="userContactId"> User Contact ID </param>
        /// <param name="criteria">Search criteria</param>
        /// <param name="fromDate">From Date</param>
        /// <param name="numberOfItems">Number of Items</param>
        /// <returns>List of all User assigned Outstanding Customer request item(s)</returns>
        public SMPEntityResponseContract[] GetUserSpecificOutstandingCustomerRequests(int userContactId, UserRestrictedAssetDataFilter[] criteria, DateTime fromDate, int numberOfItems)
        {
            Log.DebugFormat("Executing method to get all User assigned Outstanding Customer request item(s) for User: {0}", CurrentUser);
            // Unlike GetAllOutstandingSMPItems, this takes an array of user-restricted filters
            // plus the contact ID, and the read service matches items to that contact.
            return _smpReadService.GetUserSpecificOutstandingCustomerRequests(userContactId, criteria, fromDate, numberOfItems);
        }

        /// <summary>
        /// Get all User assigned Outstanding Inspection item(s)
        /// </summary>
        /// <param name="userContactId"> User Contact ID </param>
        /// <param name="criteria">Search criteria</param>
        /// <param name="fromDate">From Date</param>
        /// <param name="numberOfItems">Number of Items</param>
        /// <param name="overDue">Overdue</param>
        /// <returns>List of all User assigned Outstanding Inspection item(s)</returns>
        public SMPEntityResponseContract[] GetUserSpecificOutstandingInspectionItems(int userContactId, UserRestrictedAssetDataFilter[] criteria, DateTime fromDate, int numberOfItems, bool overDue)
        {
            Log.DebugFormat("Executing method to get all User assigned Outstanding Inspection item(s) for User: {0}", CurrentUser);
            // The overDue flag is passed straight to the read service alongside the contact ID,
            // filters, start date and count.
            return _smpReadService.GetUserSpecificOutstandingInspectionItems(userContactId, criteria, fromDate, numberOfItems, overDue);
        }

        /// <summary>
        /// Get all User assigned Outstanding Work item(s)
        /// </summary>
        /// <param name="userContactId"> User Contact ID </param>
        /// <param name="criteria">Search Criteria</param>
        /// <param name="fromDate">From Date</param>
        /// <param name="numberOfItems">Number of Items</param>
        /// <param name="overDue">Overdue</param>
        /// <returns>List of all User assigned Outstanding Work item(s)</returns>
        public SMPEntityResponseContract[] GetUserSpecificOutstandingWorkItems(int userContactId, UserRestrictedAssetDataFilter[] criteria, DateTime fromDate, int numberOfItems, bool overDue)
        {
            Log.DebugFormat("Executing method to get all User assigned Outstanding Work item(s) for User: {0}", CurrentUser);
            // Same shape as the inspection variant above, but for work items.
            return _smpReadService.GetUserSpecificOutstandingWorkItems(userContactId, criteria, fromDate, numberOfItems, overDue);
        }

        /// <summary>
        /// Get count for all User assigned Overdue SMP item(s)
        /// </summary>
        /// <param name="userContactId">User Contact Id</param>
        /// <param name="criteria">Search Criteria</param>
        /// <param name="fromDate">From Date</param>
        /// <returns>List of all User assigned Overdue SMP item(s) count</returns>
        public SMPEntityCountContract[] GetAllUserSpecificOverdueSMPItemsCount(int userContactId, WorkspaceRestrictedAssetDataFilter criteria, DateTime fromDate)
        {
            Log.DebugFormat("Executing method to get count for all User specific Overdue SMP item(s) count for User: {0}", CurrentUser);
            // Returns counts for each entity rather than the items themselves, using the single
            // workspace filter and the start date.
            return _smpReadService.GetUserSpecificOverdueSmpEntitiesCount(userContactId, criteria, fromDate);
        }
        #endregion SMP Items

        #region Comments

        /// <summary>
        /// Get Range of Comments
        /// </summary>
        /// <param name="startId">Start Id</param>
        /// <param name="endId">End Id</param>
        /// <returns>List of Comments</returns>
        public CommentContract[] GetCommentsByIdRange(int startId, int endId)
        {
            Log.DebugFormat("Executing method to retrieve comments for specified range for User: {0}", CurrentUser);
            // Both range ends are passed as given; which ends are inclusive and how a reversed
            // range is handled are decided in the read service.
            return _smpReadService.GetCommentsByRange(startId, endId);
        }

        /// <summary>
        /// Get Comment by Id
        /// </summary>
        /// <param name="commentId">Comment Id</param>
        /// <returns>Comment</returns>
        public CommentContract GetCommentById(int commentId)
        {
            Log.DebugFormat("Executing method to retrieve comment for User: {0}", CurrentUser);
            return _smpReadService.GetCommentById(commentId);
        }

        /// <summary>
        /// Get Last Comment
        /// </summary>
        /// <returns>Comment</returns>
        public CommentContract GetLastComment()
        {
            Log.DebugFormat("Executing method to retrieve last comment for User: {0}", CurrentUser);
            // Takes no arguments, so the result depends only on what is stored.
            return _smpReadService.GetLastComment();
        }

        /// <summary>
        /// Get All Comments after specified Comment ID
        /// </summary>
        /// <param name="commentId">Comment Id</param>
        /// <param name="includeParamIdComment">Include Parameter ID Comment (Default value is false)</param>
        /// <returns>List of Comments</returns>
        public CommentContract[] GetAllCommentsAfterCommentId(int commentId, bool includeParamIdComment = false)
        {
            Log.DebugFormat("Executing method to retrieve all comments after specified comment id method for User: {0}", CurrentUser);
            // includeParamIdComment defaults to false when the caller leaves it out, and decides
            // whether the comment with the given ID is part of the result.
            return _smpReadService.GetAllCommentsAfterCommentId(commentId, includeParamIdComment);
        }

        #endregion Comments

        #region Lookup

        /// <summary>
        /// Get Contacts
        /// </summary>
        /// <param name="isActiveOnly">Is Active Only</param>
        /// <returns>List of Contacts</returns>
        public ContactContract[] GetContacts(bool isActiveOnly = false)
        {
            Log.DebugFormat("Executing method to get Contacts for User: {0}", CurrentUser);
            // isActiveOnly defaults to false, so a caller that leaves it out asks for all
            // contacts.
            return _smpReadService.GetContacts(isActiveOnly);
        }

        /// <summary>
        /// Get Defect Groups for a given Asset Category
        /// </summary>
        /// <param name="categoryIdentifier">Category Identifier</param>
        /// <returns>List of Defect Groups</returns>
        public DefectGroupContract[] GetDefectGroups(string categoryIdentifier)
        {
            Log.DebugFormat("Executing function to get Defect groups for User: {0}", CurrentUser);
            // Calls the read service with a null second argument and 0 as the third, while
            // GetDefectGroupsByChecklist below supplies a checklist name in a matching position.
            return _smpReadService.GetDefectGroups(categoryIdentifier, null, 0);
        }

        /// <summary>
        /// Get Defect Groups by CheckList
        /// </summary>
        /// <param name="categoryIdentifier">Category Identifier</param>
        /// <param name="checklistName">CheckList Name</param>
        public DefectGroupContract[] GetDefectGroupsByChecklist(string categoryIdentifier, string checklistName)
        {
            Log.DebugFormat("Executing function to get Defect groups by Checklist for User: {0}", CurrentUser);
            return _smpReadService.GetDefectGroupsByChecklist(categoryIdentifier, checklistName, 0);
        }

        /// <summary>
        /// Get System Default SMP Terminology
        /// </summary>
        /// <returns>Custom Terminology Contract</returns>
        public CustomTerminologyContract GetAliasForSMPEntities()
        {
            Log.DebugFormat("Executing function to get alias names for SMP Entities: {0}", CurrentUser);
            // The only caller of the custom terminology service; the contract it returns comes
            // from the terminology reader chain built in the constructor.
            return _customTerminologyService.GetAllSMPTerminologyContracts();
        }

        /// <summary>
        /// Get CheckList for a given Asset Category
        /// </summary>
        /// <param name="category">Asset Category</param>
        /// <returns>List of CheckList</returns>
        public CheckListContract[] GetCheckList(string category)
        {
            Log.DebugFormat("Executing method to get check-list items for User: {0}", CurrentUser);
            // The category is passed with a fixed trailing 0.
            return _smpReadService.GetCheckList(category, 0);
        }

        /// <summary>
        /// Get Planned Work Activity for a given Asset Category and Defect Name
        /// </summary>
        /// <param name="category">Asset Category</param>
        /// <param name="defectName">Defect Name</param>
        /// <returns>List of Work Activities</returns>
        public WorkActivityContract[] GetPlannedWorkActivity(string category, string defectName)
        {
            Log.DebugFormat("Executing method to get Planned Work activities for User: {0}", CurrentUser);
            // The third argument true selects planned activities; GetActualWorkActivity below
            // makes the same call with false.
            return _smpReadService.GetWorkActivities(category, defectName, true, 0);
        }

        /// <summary>
        /// Get Actual Work Activity for a given Asset Category and Defect Name
        /// </summary>
        /// <param name="category">Asset Category</param>
        /// <param name="defectName">Defect Name</param>
        /// <returns>List of Work Activities</returns>
        public WorkActivityContract[] GetActualWorkActivity(string category, string defectName)
        {
            Log.DebugFormat("Executing method to get Planned Work activities for User: {0}", CurrentUser);
            // Same read as GetPlannedWorkActivity except the flag is false, which selects actual
            // activities.
            return _smpReadService.GetWorkActivities(category, defectName, false, 0);
        }

        /// <summary>
        /// Get Response Time 
        /// </summary>
        /// <param name="assetCategory">Asset Category</param>
        /// <param name="defectName">Defect Name</param>
        /// <param name="hierarchy">Hierarchy</param>
        /// <param name="localPriorityFactor">Local Priority Factor</param>
        /// <returns>Response Time</returns>
        public TimeSpan? GetResponseTime(string assetCategory, string defectName, string hierarchy, string localPriorityFactor)
        {
            Log.DebugFormat("Executing method to get reponse time for User: {0}", CurrentUser);
            // Returns a nullable TimeSpan, so callers must handle null when the read service finds
            // no response time for the four inputs.
            return _smpReadService.GetResponseTime(assetCategory, defectName, hierarchy, localPriorityFactor);
        }

        /// <summary>
        /// Get Response Times
        /// </summary>
        /// <param name="assetCategory">Asset Category</param>
        /// <returns>List of Response Times</returns>
        public ResponseTimesContract[] GetResponseTimes(string assetCategory)
        {
            Log.DebugFormat("Executing method to get reponse time for User: {0}", CurrentUser);
            // Returns all response-time entries for the category, while GetResponseTime above
            // resolves a single value.
            return _smpReadService.GetResponseTimes(assetCategory);
        }

        /// <summary>
        /// Calculate Response Time
        /// </summary>
        /// <param name="workItemRecordContract">Work Item Record</param>
        /// <returns>Work Item Record</returns>
        public WorkItemRecordContract CalculateResponseTime(WorkItemRecordContract workItemRecordContract)
        {
            Log.DebugFormat("Executing method to calculate response time for User: {0}", CurrentUser);
            // Hands the work item to the read service and returns the work item contract it gives
            // back rather than a bare time value.
            return _smpReadService.CalculateResponseTime(workItemRecordContract);
        }

        #endregion Lookup
        #region Document

        /// <summary>
        /// Create Customer Request Document Shortcut
        /// </summary>
        /// <param name="customerRequestId">Customer Request Id</param>
        /// <param name="documentName">Document Name</param>
        /// <param name="url">URL</param>
        public string CreateCustomerRequestDocumentShortcut(int customerRequestId, string documentName, string url)
        {
            Log.DebugFormat("Executing method to create customer request document for User: {0}", CurrentUser);
            // Returns the string the document service produces for the shortcut it creates for the
            // customer request.
            return _documentService.CreateCustomerRequestDocumentShortcut(customerRequestId, documentName, url);
        }

        #endregion
        #region Image

        /// <summary>
        /// Get List of Thumbnails for the SMP entity (Inspection, Customer request, Work Item)
        /// </summary>
        /// <param name="smpType">SMP entity type</param>
        /// <param name="Id">SMP entity Id</param>
        /// <returns>List of thumbnails</returns>
        public ImageThumbnailDataContract[] GetSmpImageList(EntityType smpType, string Id)
        {
            // The three image methods dispatch the same way: each supported EntityType selects a
            // matching type constant and image folder kind, and any other type returns null.
            Log.DebugFormat("Get Thumbnail Images by {0}", CurrentUser);
            if (smpType == EntityType.WORK_ITEM)
                return _imageService.GetImageThumbnails(Constants.WorkItemType, Id, ImageService.ImageType.WorkItemImages).ToArray();
            if (smpType == EntityType.INSPECTION_ITEM)
                return _imageService.GetImageThumbnails(Constants.InspectionItemType, Id, ImageService.ImageType.InspectionImages).ToArray();
            if (smpType == EntityType.CUSTOMER_REQUEST)
                return _imageService.GetImageThumbnails(Constants.CustomerRequestType, Id, ImageService.ImageType.CustomerRequestImages).ToArray();
            // Reached for any other EntityType value, so callers get null rather than an empty
            // array.
            return null;
        }

        /// <summary>
        /// Get SMP image detail option for the specific SMP entity (Inspection, Customer request, Work Item)
        /// </summary>
        /// <param name="smpType">SMP entity type</param>
        /// <param name="Id">SMP entity Id</param>
        /// <param name="filename">Image name</param>
        /// <returns>Image detail</returns>
        public ImageDataContract GetSmpImageDetails(EntityType smpType, string Id, string filename)
        {
            Log.DebugFormat("Get Image by {0}", CurrentUser);
            if (smpType == EntityType.WORK_ITEM)
                return _imageService.GetImageDetails(Constants.WorkItemType, Id, filename, ImageService.ImageType.WorkItemImages);
            if (smpType == EntityType.INSPECTION_ITEM)
                return _imageService.GetImageDetails(Constants.InspectionItemType, Id, filename, ImageService.ImageType.InspectionImages);
            if (smpType == EntityType.CUSTOMER_REQUEST)
                return _imageService.GetImageDetails(Constants.CustomerRequestType, Id, filename, ImageService.ImageType.CustomerRequestImages);
            // Reached for any other EntityType, so callers must be ready for null.
            return null;
        }

        /// <summary>
        /// Get image data for the specific SMP entity (Inspection, Customer request, Work Item)
        /// </summary>
        /// <param name="smpType">SMP entity type</param>
        /// <param name="Id">SMP entity Id</param>
        /// <param name="filename">Image name</param>
        /// <param name="isThumbNail">Is ThumbNail</param>
        /// <returns>Stream of image data</returns>
        public byte[] GetSmpImage(EntityType smpType, string Id, string filename, bool isThumbNail)
        {
            Log.DebugFormat("Get Image by {0}", CurrentUser);
            if (smpType == EntityType.WORK_ITEM)
                return _imageService.GetImage(Constants.WorkItemType, Id, filename, isThumbNail, ImageService.ImageType.WorkItemImages);
            if (smpType == EntityType.INSPECTION_ITEM)
                return _imageService.GetImage(Constants.InspectionItemType, Id, filename, isThumbNail, ImageService.ImageType.InspectionImages);
            if (smpType == EntityType.CUSTOMER_REQUEST)
                return _imageService.GetImage(Constants.CustomerRequestType, Id, filename, isThumbNail, ImageService.ImageType.CustomerRequestImages);
            // Any other EntityType yields null rather than an empty byte array.
            return null;
        }

        #endregion
        #region Segregation
        
        /// <summary>
        /// Get Segregated Customer Request for given Asset Category and External Type
        /// </summary>
        /// <param name="assetCategory">Asset Category</param>
        /// <param name="externalType">External Type</param>
        /// <returns>List of Segregated Customer Request</returns>
        public CustomerRequestItemContract[] GetSegregatedCustomerRequestsByExternalType(string assetCategory, string externalType)
        {
            Log.DebugFormat("Executing method to get Segregated Customer Request Item(s) by External Type for User: {0}", CurrentUser);
            // Adds the external type as a filter; the overload in GetSegregatedCustomerRequests
            // below omits it.
            return _smpReadService.GetSegregatedCustomerRequests(assetCategory, externalType, 0);
        }

        /// <summary>
        /// Get Segregated Customer Request for given Asset Category
        /// </summary>
        /// <param name="assetCategory">Asset Category</param>
        /// <returns>List of Segregated Customer Request</returns>
        public CustomerRequestItemContract[] GetSegregatedCustomerRequests(string assetCategory)
        {
            Log.DebugFormat("Executing method to get Segregated Customer Request Item(s) for User: {0}", CurrentUser);
            // Same read-service method without the external type argument.
            return _smpReadService.GetSegregatedCustomerRequests(assetCategory, 0);
        }

        /// <summary>
        /// Reset Customer Request integration status
        /// </summary>
        /// <param name="assetCategory">Asset Category</param>
        /// <param name="customerRequestIDs">Customer Request IDs</param>
        /// <param name="externalType">External Type</param>
        /// <param name="integrationStatus"> integrationStatus</param>
        /// <returns>List of Customer Request</returns>
        public CustomerRequestItemContract[] ResetCustomerRequestIntegrationStatus(string assetCategory, IEnumerable<int> customerRequestIDs, string externalType, bool integrationStatus)
        {
            Log.DebugFormat("Executing method to reset Customer Request Item(s) Integration status by External Type for User: {0}", CurrentUser);
            // The update service takes the ID list before the category, the reverse of this
            // method's parameter order, followed by a fixed trailing 0.
            return _smpUpdateService.ResetCustomerRequestIntegrationStatus(customerRequestIDs, assetCategory, externalType, integrationStatus, 0   );
        }

        /// <summary>
        /// Get Customer request Item(s) for external type
        /// </summary>
        /// <param name="category">Asset Category</param>
        /// <param name="externalType">External Type</param>
        /// <returns>List of Customer Request Item</returns>
        public CustomerRequestItemContract[] GetCustomerRequestItemForExternalType(string category, string externalType)
        {
            Log.DebugFormat("Executing method to get Customer request Item(s) for external type for User: {0}", CurrentUser);
            // Returns every request for the category and external type, while
            // GetCustomerRequestForExternalInformation below narrows to a single external ID.
            return _smpReadService.GetCustomerRequestItemsForExternalType(category, externalType, 0);
        }

        /// <summary>
        /// Get Customer request Item(s) for external information
        /// </summary>
        /// <param name="category">Asset Category</param>
        /// <param name="externalType">External Type</param>
        /// <param name="externalID">External ID</param>
        /// <returns>Customer Request Item</returns>
        public CustomerRequestItemContract GetCustomerRequestForExternalInformation(string category, string externalType, string externalID)
        {
            Log.DebugFormat("Executing method to get Customer request Item(s) for external information for User: {0}", CurrentUser);
            // Returns one contract rather than an array, even though the read-service method name
            // is plural.
            return _smpReadService.GetCustomerRequestItemsForExternalInformation(category, externalType, externalID);
        }

        #endregion

        #region Geospatial

        /// <summary>
        /// Get projections
        /// </summary>
        /// <param name="geoProjectionContracts">List of GeoProjection Contract</param>
        /// <returns>List of GeoProjection Contract</returns>
        public GeoProjectionContract[] GetProjections(GeoProjectionContract[] geoProjectionContracts)
        {
            Log.DebugFormat("Get Projection by {0}", CurrentUser);
            // The caller's projection contracts go to the reader service, and what comes back is
            // the array of contracts it returns.
            return _geoSpatialReaderService.GetSMPGeometryData(geoProjectionContracts);
        }
        #endregion
        #endregion Read Operations

        #region Update Operations

        #region Inspection Items

        /// <summary>
        /// Update Inspection(s)
        /// </summary>
        /// <param name="inspections">List of Inspection</param>
        /// <returns>List of Response</returns>
        public ResponseContract[] UpdateInspection(InspectionItemContract[] inspections)
        {
            Log.DebugFormat("Executing method to update Inspections Item(s) for User: {0}", CurrentUser);
            // Only a null array is rejected here; an empty array is passed to Update unchanged.
            if (inspections == null)
            {
                Log.Warn("Inspection records is null.");
                // Answers null input with a one-element array holding an InvalidInput response, so
                // callers always get a non-null array.
                return new[] { new ResponseContract(ResponseCodeContract.InvalidInput, "Inspection records is null.") };
            }
            // UpdateType.All applies the full update; the close methods below use
            // UpdateType.Close.
            return _smpUpdateService.Update(inspections, SMPUpdateService.UpdateType.All);
        }

        /// <summary>
        /// Close Inspection Item
        /// </summary>
        /// <param name="inspectionItem">Inspection Item</param>
        /// <returns>Response</returns>
        public ResponseContract CloseInspectionItem(InspectionItemContract inspectionItem)
        {
            Log.DebugFormat("Executing method to close Inspections Item for User: {0}", CurrentUser);
            // A null item is answered with a single InvalidInput response without calling the
            // update service.
            if (inspectionItem == null)
            {
                Log.Warn("Inspection record is null.");
                return new ResponseContract(ResponseCodeContract.InvalidInput, "Inspection record is null.");
            }
            // Wraps the single item in a one-element array so the batch Update method can be
            // reused.
            var response = _smpUpdateService.Update(new[] { inspectionItem }, SMPUpdateService.UpdateType.Close);
            // Returns the first response on the assumption that Update gives one response per
            // input item.
            return response[0];
        }

        /// <summary>
        /// Close Inspection Item(s)
        /// </summary>
        /// <param name="inspectionItems">List of Inspection Item</param>
        /// <returns>List of Response</returns>
        public ResponseContract[] CloseInspectionItems(InspectionItemContract[] inspectionItems)
        {
            Log.DebugFormat("Executing method to close Inspections Item(s) for User: {0}", CurrentUser);
            // The array goes to Update unchanged in Close mode; unlike the single-item version,
            // null is not checked here.
            return _smpUpdateService.Update(inspectionItems, SMPUpdateService.UpdateType.Close);
        }

        /// <summary>
        /// Get outstanding Inspection Item List
        /// </summary>
        /// <param name="category">Category</param>
        /// <param name="assetId">Asset ID (nullable)</param>
        /// <param name="numberOfItems">Number of Items</param>
        /// <returns>List of Inspection Items</returns>
        public InspectionItemContract[] GetOutstandingInspectionItem(string category, string assetId, int numberOfItems)
        {
            Log.DebugFormat("Executing method to get Outstanding Inspection Item for User: {0}", CurrentUser);
            // Passes false to select outstanding items and forwards numberOfItems as the limit;
            // GetCompletedInspectionItems makes the same call with true.
            return _smpReadService.GetInspectionItems(category, assetId, false, numberOfItems);
        }

        /// <summary>
        /// Get Inspection Item List
        /// </summary>
        /// <param name="category">Category</param>
        /// <param name="assetId">Asset ID (nullable)</param>
        /// <param name="includeCompleted">Include Completed</param>
        /// <returns>List of Inspection Items</returns>
        public InspectionItemContract[] GetInspectionItem(string category, string assetId, bool includeCompleted)
        {
            Log.DebugFormat("Executing method to get Outstanding work item(s) for User: {0}", CurrentUser);
            // Uses a different read-service method from GetOutstandingInspectionItem and passes
            // the includeCompleted flag rather than a fixed value.
            return _smpReadService.RetrieveAllOutstandingInspectionItemsByAssetId(category, assetId, includeCompleted);
        }

        /// <summary>
        /// Create Inspection
        /// </summary>
        /// <param name="inspectionItem">Inspection</param>
        /// <returns>Response</returns>
        public InspectionContracts CreateInspection(InspectionContracts inspectionItem)
        {
            Log.DebugFormat("Executing method to create Inspection Item for User: {0}", CurrentUser);
            // Returns the contract the update service produces for the created inspection.
            return _smpUpdateService.CreateInspection(inspectionItem);
        }

        #endregion Inspection Items

        #region Work Items

        /// <summary>
        /// Update Work Item
        /// </summary>
        /// <param name="workItemRecord">Work Item Record</param>
        /// <returns>Response</returns>
        public ResponseContract UpdateWorkItem(WorkItemRecordContract workItemRecord)
        {
            Log.DebugFormat("Executing method to update Work item for User: {0}", CurrentUser);
            // A null record is answered with InvalidInput without calling the update service.
            if (workItemRecord == null)
            {
                return new ResponseContract(ResponseCodeContract.InvalidInput, "Work item to update are null or not specified.");
            }
            // Same one-element wrapping as CloseInspectionItem, but with UpdateType.All.
            var response = _smpUpdateService.Update(new[] { workItemRecord }, SMPUpdateService.UpdateType.All);
            // Returns the first response on the assumption that Update gives one response per
            // input record.
            return response[0];
        }

        /// <summary>
        /// Update Work Item(s)
        /// </summary>
        /// <param name="workItemRecords">List of Work Item Records</param>
        /// <returns>List of Response</returns>
        public ResponseContract[] UpdateWorkItems(WorkItemRecordContract[] workItemRecords)
        {
            Log.DebugFormat("Executing method to update Work item(s) for User: {0}", CurrentUser);
            // Rejects both null and empty arrays, so an empty request gets back one InvalidInput
            // response rather than an empty array.
            if (workItemRecords == null || workItemRecords.Length == 0)
            {
                return new[] { new ResponseContract(ResponseCodeContract.InvalidInput, "Work item(s) to update are null or not specified.") };
            }
            // Each record is updated with UpdateType.All and the response array from the update
            // service is returned as is.
            return _smpUpdateService.Update(workItemRecords, SMPUpdateService.UpdateType.All);
        }

        /// <summary>
        /// Close Work Item
        /// </summary>
        /// <param name="workItemRecord">Work Item Record</param>
        /// <returns>Response</returns>
        public ResponseContract CloseWorkItem(WorkItemRecordContract workItemRecord)
        {
            Log.DebugFormat("Executing method to close Work item for User: {0}", CurrentUser);
            // A null record is answered with InvalidInput without calling the update service.
            if (workItemRecord == null)
            {
                return new ResponseContract(ResponseCodeContract.InvalidInput, "Work item to close is null or not specified.");
            }
            // Wraps the single record and uses Close mode, then returns the first response.
            var response = _smpUpdateService.Update(new[] { workItemRecord }, SMPUpdateService.UpdateType.Close);
            return response[0];
        }

        /// <summary>
        /// Close Work Item(s)
        /// </summary>
        /// <param name="workItemRecords">List of Work Item Records</param>
        /// <returns>List of Response</returns>
        public ResponseContract[] CloseWorkItems(WorkItemRecordContract[] workItemRecords)
        {
            Log.DebugFormat("Executing method to close Work item(s) for User: {0}", CurrentUser);
            // Only null is rejected here; an empty array still goes to the update service.
            if (workItemRecords == null)
            {
                return new[] { new ResponseContract(ResponseCodeContract.InvalidInput, "Work item to close is null or not specified.") };
            }

            // Close mode applies to every record in the array, and the response array from the
            // update service is returned unchanged.
            var response = _smpUpdateService.Update(workItemRecords, SMPUpdateService.UpdateType.Close);
            return response;
        }

        /// <summary>
        /// Create Reactive Work Item
        /// </summary>
        /// <param name="workItemRecord">Work Item Record</param>
        /// <returns>Work Item Record</returns>
        public WorkItemRecordContract CreateReactiveWorkItem(WorkItemRecordContract workItemRecord)
        {
            Log.DebugFormat("Executing method to create reactive Work item item for User: {0}", CurrentUser);
            // Uses the update service's single-argument CreateWorkItem, with no entity type,
            // associated ID or spatial point.
            return _smpUpdateService.CreateWorkItem(workItemRecord);
        }

        /// <summary>
        /// Create Work Item
        /// </summary>
        /// <param name="workItemRecord">Work Item Record</param>
        /// <param name="entityType">Entity Type</param>
        /// <param name="associatedEntityId">Associated Entity Id</param>
        /// <param name="geoPoint">GeoPoint (Default value is null)</param>        
        /// <returns>Work Item Record</returns>
        public WorkItemRecordContract CreateWorkItem(WorkItemRecordContract workItemRecord, EntityType entityType, int? associatedEntityId, GeoPointContract geoPoint = null)
        {
            Log.DebugFormat("Executing method to create Work Item and associated entity for User {0}.", CurrentUser);
            // Creates the work item with its entity type and the optional associated entity ID
            // before any spatial data, because the insert below needs the new record's ID.
            var createdWorkItemRecord = _smpUpdateService.CreateWorkItem(workItemRecord, entityType, associatedEntityId);
            // A spatial point is inserted only when one was supplied.
            if (geoPoint != null)
            {
                // A separate call keyed by the created record's ID; if it throws, the work item
                // has already been created by the previous call.
                _geoSpatialWriterService.InsertWorkItemSpatialPointData(CurrentUser, createdWorkItemRecord.ID, geoPoint);
            }
            return createdWorkItemRecord;
        }

        /// <summary>
        /// Get outstanding Work Item List
        /// </summary>
        /// <param name="category">Category</param>
        /// <param name="assetId">Asset ID (nullable)</param>
        /// <param name="numberOfItems">Number of Items</param>
        /// <returns>List of Work Item Records</returns>
        public WorkItemRecordContract[] GetOutstandingWorkItems(string category, string assetId, int numberOfItems)
        {
            Log.DebugFormat("Executing method to get Outstanding work item(s) for User {0}", CurrentUser);
            // false selects outstanding items and numberOfItems is forwarded as the limit;
            // GetCompletedWorkItems makes the same call with true.
            return _smpReadService.GetWorkItems(category, assetId, false, numberOfItems);
        }

        /// <summary>
        /// Get Work Item List
        /// </summary>
        /// <param name="category">Category</param>
        /// <param name="assetId">Asset ID (nullable)</param>
        /// <param name="includeCompleted">Include Completed</param>
        /// <returns>List of Work Item Records</returns>
        public WorkItemRecordContract[] GetWorkItems(string category, string assetId, bool includeCompleted)
        {
            Log.DebugFormat("Executing method to get Outstanding work item(s) for User {0}", CurrentUser);
            // Forwards includeCompleted and passes 0 in place of an item count.
            return _smpReadService.GetWorkItems(category, assetId, includeCompleted, 0);
        }

        /// <summary>
        /// Get Last Work Item id
        /// </summary>
        /// <returns>Work Item Id</returns>
        public int GetLastWorkItemId()
        {
            Log.DebugFormat("Executing method to get last work item id for User {0}", CurrentUser);
            // Returns a plain int from the read service.
            return _smpReadService.GetLastWorkItemId();
        }

        /// <summary>
        /// Get Completed Work Items
        /// </summary>
        /// <param name="category">Category</param>
        /// <param name="assetId">Asset ID (nullable)</param>
        /// <param name="numberOfItems">Number of Items</param>
        /// <returns>List of Work Items</returns>
        public WorkItemRecordContract[] GetCompletedWorkItems(string category, string assetId, int numberOfItems)
        {
            Log.DebugFormat("Executing method to get Completed Work Item(s) for User {0}", CurrentUser);            
            // Same read as GetOutstandingWorkItems with the flag set to true, which selects
            // completed items.
            return _smpReadService.GetWorkItems(category, assetId, true, numberOfItems);
        }

        /// <summary>
        /// Get Completed Inspection Items
        /// </summary>
        /// <param name="category">Category</param>
        /// <param name="assetId">Asset Id (nullable)</param>
        /// <param name="numberOfItems">Number of Items</param>
        /// <returns>List of Inspection Items</returns>
        public InspectionItemContract[] GetCompletedInspectionItems(string category, string assetId, int numberOfItems)
        {
            Log.DebugFormat("Executing method to get Completed Inspection Item(s) for User {0}", CurrentUser);
            // Mirrors GetCompletedWorkItems for inspection items.
            return _smpReadService.GetInspectionItems(category, assetId, true, numberOfItems);
        }

        /// <summary>
        /// Assign Work Item(s) to a Contact
        /// </summary>
        /// <param name="workItemsIds">List of Work Itme IDs</param>
        /// <param name="contactId">Contact Id</param>
        /// <param name="scheduledTime">Scheduled Time</param>
        /// <returns>True if success, false if not</returns>
        public bool AssignWorkItems(int[] workItemsIds, int contactId, DateTime scheduledTime)
        {
            Log.DebugFormat("Executing method to assign Work Item for User {0}", CurrentUser);
            // Returns the update service's success flag as is; the IDs, contact and scheduled time
            // are passed unchanged.
            return _smpUpdateService.AssignWorkItemsTo(workItemsIds, contactId, scheduledTime);
        }

        #endregion Work Items

        #region Bill Of Quantity

        /// <summary>
        /// Update Bill of Quantity
        /// </summary>
        /// <param name="workItemId">Work Item Id</param>
        /// <param name="boqRecord">Bill of Quantity</param>
        /// <returns>Response</returns>
        public ResponseContract UpdateBillOfQuantity(int workItemId, BillOfQuantityRecordContract boqRecord)
        {
            Log.DebugFormat("Executing method to update bill of quantity for User: {0}", CurrentUser);
            // The work item ID and bill of quantity record are passed separately and the update
            // service's response is returned.
            return _smpUpdateService.UpdateBillOfQuantity(workItemId, boqRecord);
        }
        #endregion Bill Of Quantity

        #endregion Update Operations

        #region License

        /// <summary>
        /// Throws a typed WCF fault when no licence service is registered or the registered one
        /// reports an invalid licence, and otherwise returns without side effects.
        /// </summary>
        private void CheckLicense()
        {
            var licenseService = ServiceLocator.Get<ILicenseService>();
            // A missing licence service is treated the same as an invalid licence, so
            // ServiceLocator must hold an ILicenseService before the service can be constructed.
            if (licenseService == null || !licenseService.IsLicenseValid)
            {
                {
                    // Uses a fixed message when no licence service is registered, and otherwise
                    // the status message supplied by the licence service.
                    var msg = licenseService == null ? "myData software licence could not be checked. Please contact Cysalix Pty Ltd." : licenseService.GetLicenseStatusMessage();
                    var invalidLicenseFault = new InvalidLicenseFault() { Message = msg };
                    // Raised as FaultException<InvalidLicenseFault> so a WCF client receives the
                    // typed fault detail along with the reason text.
                    throw new FaultException<InvalidLicenseFault>(invalidLicenseFault, new FaultReason(msg));
                }
            }
        }

        #endregion License

        #region Private Methods

        /// <summary>
        /// A static field, so it is initialised before any instance constructor runs and is ready
        /// for the first debug line.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(MyDataSMPService));

        /// <summary>
        /// Returns the fixed identity held in the constant below, and every CurrentUser read goes
        /// through it.
        /// </summary>
        private string GetAuthenticatedUsername()
        {
            const string identity = "admin";
            return identity;
        }

        /// <summary>
        /// Used in every debug line and passed as the user argument to both spatial point inserts.
        /// </summary>
        private string CurrentUser
        {
            get
            {
                return GetAuthenticatedUsername();
            }
        }
        #endregion Private Methods
    }
}
