/*
 * Exposes the asset register as a WCF service. Each request gets a fresh instance. Its constructor
 * checks the license, builds a database service from the configured connection string, and wires
 * the reader, writer, document, image, association and geospatial services around it. Most public
 * operations log the caller, check a few arguments and forward to one of those services, turning
 * sequences into arrays for the wire contract. The metadata service, access control manager and
 * asset register service are looked up by name in the shared AppToolKit registry, so they outlive
 * any one instance. Failures reach callers in different forms: SOAP faults for license and schema
 * problems, Failed responses for writes, and null or -1 after logging for searches and the
 * financial year.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Claims;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Transactions;
using log4net;
using MyData.Components;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Helpers;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Util;
using myDataWebService.Audit;
using myDataWebService.Data;
using myDataWebService.Data.AssetRegisterContracts;
using myDataWebService.Data.FaultContracts;
using myDataWebService.Data.Parameter_ReturnValueContracts;
using myDataWebService.Engine;
using myDataWebService.Engine.SelviLia;
using myDataWebService.Engine.Helpers;
using myDataWebService.Services;
using myDataWebService.Services.AssetAssociationService;
using myDataWebService.Services.DocumentService;
using myDataWebService.Services.GeoSpatialService;
using myDataWebService.Services.ImageService;
using myDataWebService.Services.LicenseService;
using myDataWebService.Services.ReaderService;
using myDataWebService.Services.WriterService;
using myDataWebService.ServiceHost;
using IDatabaseService = Cysalix.Data.Database.IDatabaseService;
using DatabaseServiceFactory = Cysalix.Data.Database.DatabaseServiceFactory;

namespace myDataWebService
{
    /// <summary>
    /// With PerCall the constructor runs once per request, so the license check and all service
    /// wiring repeat on every call. With ConcurrencyMode.Multiple, anything shared through the
    /// AppToolKit registry can be reached by several requests at once.
    /// </summary>
    [ServiceBehavior(Namespace = "urn://webservices.cysalix.com", InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class MyDataService : IMyDataService
    {
        /// <summary>
        /// Delimiter used by SearchByKeywordInFields to split one keyword string into several
        /// terms.
        /// </summary>
        private const char KEYWORD_SEPERATOR = ';';

        /// <summary>
        /// Interface version returned by GetVersion. It is separate from the assembly version
        /// reported by GetApplicationVersion.
        /// </summary>
        private const int Version = 2;

        /// <summary>
        /// A single static logger shared by all per-call instances.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(MyDataService));

        private readonly MyDataReaderService _myDataReaderService = null;

        private readonly MyDataWriterService _myDataWriterService = null;

        /// <summary>
        /// Created in the constructor and passed to every reader, writer and helper service below,
        /// so they all work against the same connection settings for this request.
        /// </summary>
        private readonly IDatabaseService _databaseService;

        private readonly IDocumentService _documentService;

        private readonly IImageService _imageService;

        private readonly IAssetTreeAssociationService _assetTreeAssociationService;

        /// <summary>
        /// The writer is built with the reader, because it takes the reader as a constructor
        /// argument.
        /// </summary>
        private readonly IGeoSpatialWriterService _geoSpatialWriterService;
        private readonly IGeoSpatialReaderService _geoSpatialReaderService;

        /// <summary>
        /// Resolved before anything else so CheckLicense can reject the request before any database
        /// work is done.
        /// </summary>
        private readonly ILicenseService _licenseService;

        public MyDataService()
        {
            //Check for License
            _licenseService = ServiceLocator.Get<ILicenseService>();
            // Throws FaultException<InvalidLicenseFault> when the license is missing or invalid.
            // Because this happens in the constructor, WCF never reaches the requested operation.
            CheckLicense();

            var databaseServiceFactory =
                new DatabaseServiceFactory(configService.ConnectionString);

            // Must be assigned before the first MetadataService access below. When no metadata
            // component is registered, that getter builds one from _databaseService, and it would
            // get null if this line came later.
            _databaseService = databaseServiceFactory.DatabaseService;

            // Registers an access control manager the first time only. Later instances find it in
            // the registry and leave it as is.
            RegisterWebServiceAccessControlManager(_databaseService);

            // Reader, writer and register functions share the same metadata service and database
            // service. The writer instance is reused by the document, image and geospatial
            // services, so their writes follow the same path.
            var databaseReader = new DatabaseReader(MetadataService, _databaseService);
            var databaseWriter = new DatabaseWriter(MetadataService, _databaseService);
            var registerFunctions = new RegisterFunctions(MetadataService, _databaseService);

            _myDataReaderService = new MyDataReaderService(MetadataService, databaseReader);
            // The writer service receives registerFunctions in addition to the database writer,
            // unlike the reader service.
            _myDataWriterService = new MyDataWriterService(MetadataService, databaseWriter, registerFunctions);

            // Document Service
            string documentsDirectory = configService.ShareDirectory + Path.DirectorySeparatorChar + "Documents";

            // Documents and photos are kept under separate subfolders of the configured share
            // directory. For example, a share of D:\Share gives D:\Share\Documents here and
            // D:\Share\Photos below.
            DocumentHelper documentHelper = new DocumentHelper(documentsDirectory);

            _documentService = new DocumentService(MetadataService, _databaseService, documentHelper, databaseWriter);

            // Image Service
            string imagesDirectory = configService.ShareDirectory + Path.DirectorySeparatorChar + "Photos";
            ImageHelper imageHelper = new ImageHelper(imagesDirectory);

            _imageService = new ImageService(MetadataService, _databaseService, imageHelper, databaseWriter);

            // Asset Association Service
            AssetAssociationService assetAssociationService = new AssetAssociationService(_databaseService, AssetRegisterService);

            // Combines the database-level association service with the reader service, which can
            // load the associated records, and with metadata.
            _assetTreeAssociationService = new AssetTreeAssociationService(assetAssociationService, _myDataReaderService, MetadataService);

            //GeoSpatial Service

            _geoSpatialReaderService = new GeoSpatialReaderService(MetadataService);
            // The geospatial writer takes the reader, so it must be created after
            // _geoSpatialReaderService.
            _geoSpatialWriterService = new GeoSpatialWriterService(databaseWriter, _geoSpatialReaderService);

        }

        /// <summary>
        /// Fetched from ServiceLocator on every access rather than cached, so each read sees
        /// whatever configuration service is registered at that moment.
        /// </summary>
        private IConfigurationService configService
        {
            get
            {
                return ServiceLocator.Get<IConfigurationService>();
            }
        }

        /// <summary>
        /// Returns the registered "MetadataService" component when there is one. Otherwise it
        /// builds a new helper instance from the current instance base path and _databaseService on
        /// every access. Values obtained from separate accesses in the fallback case are therefore
        /// not guaranteed to be the same object.
        /// </summary>
        private IMetadataService MetadataService
        {
            get
            {
                // GetComponent is called twice, once for the null test and once for the cast. Each
                // call reads the registry afresh.
                if (AppToolKit.GetInstance().GetComponent("MetadataService") != null)
                {
                    return (IMetadataService)AppToolKit.GetInstance().GetComponent("MetadataService");
                }

                var serviceInstance = new MetadataServiceInstanceHelper(
                        configService.CurrentInstanceBasePath, _databaseService);

                return serviceInstance.MetaDataServiceInstance;
            }
        }

        /// <summary>
        /// Makes sure a component named "MyData.Component.AccessControl" exists. If an
        /// IAccessControlManager is already registered, it is kept. Otherwise a
        /// WebserviceAccessManager bound to this request's database service is registered for all
        /// later callers.
        /// </summary>
        private void RegisterWebServiceAccessControlManager(IDatabaseService databaseService)
        {
            IAccessControlManager accessControlManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as IAccessControlManager;
            // The "as" cast also yields null when a component of another type is registered under
            // this name, and that case falls through to registration as well.
            if (accessControlManager != null)
            {
                return;
            }

            accessControlManager = new WebserviceAccessManager(databaseService);

            AppToolKit.GetInstance().RegisterComponent("MyData.Component.AccessControl", accessControlManager);
        }

        /// <summary>
        /// Yields null when no component named "AssetRegisterService" is registered or when it is
        /// not an IAssetRegisterService. AssetAssociationService receives that value unchecked.
        /// </summary>
        private IAssetRegisterService AssetRegisterService
        {
            get
            {
                return AppToolKit.GetInstance().GetComponent("AssetRegisterService") as IAssetRegisterService;
            }
        }

        public int GetVersion()
        {
            return Version;
        }

        public string GetApplicationVersion()
        {
            log.DebugFormat("GetApplicationVersion executed by {0}", CurrentUser);

            Assembly assembly = Assembly.GetExecutingAssembly();
            Version assemblyVersion = assembly.GetName().Version;

            string returnVersion = string.Format("{0}.{1}.{2} Revision {3} ", assemblyVersion.Major, assemblyVersion.Minor,
                                 assemblyVersion.Build, assemblyVersion.Revision);
            return returnVersion;
        }

        public LicenseContentContract GetLicenseDetails()
        {
            log.DebugFormat("GetLicenseDetails executed by {0}", CurrentUser);

            return _licenseService.GetLicenseDetails();
        }


        /// <summary>
        /// Maps each key/value pair of CategoryNames to a contract. The key becomes Category and
        /// the value becomes DisplayName.
        /// </summary>
        public CategoryValuesContract[] GetCategory()
        {
            log.DebugFormat("GetCategory executed by {0}", CurrentUser);
            return MetadataService.CategoryNames()
                                  .Select(caregory => new CategoryValuesContract
                                                               {
                                                                   Category = caregory.Key,
                                                                   DisplayName = caregory.Value

                                                               })
                                  .ToArray();


        }

        /// <summary>
        /// Reverse lookup from display name to category key, using an exact, case-sensitive match
        /// on the value. If several categories share a display name, the first one the dictionary
        /// enumerates wins.
        /// </summary>
        public string GetCategoryIdentifierByDisplayname(string categoryDisplayname)
        {
            log.DebugFormat("GetCategory executed by {0}", CurrentUser);

            Dictionary<string, string> assetCategories = MetadataService.CategoryNames();

            var assetCategory = assetCategories.FirstOrDefault(c => c.Value == categoryDisplayname);
            // When nothing matches, FirstOrDefault returns a default KeyValuePair whose Key is
            // null, so the coalesce turns it into an empty string. For example, "Roads" with no
            // matching display name gives "".
            return assetCategory.Key ?? String.Empty;
        }

        /// <summary>
        /// Requires a non-empty category and a web schema for it. It reports each failure as a
        /// typed SOAP fault rather than a null result, so clients can tell an empty category apart
        /// from an unknown one.
        /// </summary>
        public FieldSchemaContract[] GetSchema(string assetCategory)
        {
            FieldSchemaContract[] fieldSchemaList = null;

            log.DebugFormat("GetSchema executed by {0}", CurrentUser);

            if (String.IsNullOrEmpty(assetCategory))
            {
                const string categoryEmptyMessage = @"There is no Asset category specified to perform required operation";

                const string categoryEmptyExMessage = categoryEmptyMessage;

                CategoryEmptyFault categoryEmptyFault = new CategoryEmptyFault { Message = categoryEmptyExMessage };
                throw new FaultException<CategoryEmptyFault>(categoryEmptyFault, new FaultReason(categoryEmptyExMessage));
            }

            var webSchema = MetadataService.GetWebSchema(assetCategory);


            // A null schema means the metadata service has no category by that name, so
            // CategoryNotFoundFault is thrown with the name placed into the reason text.
            if (webSchema == null)
            {
                const string categoryNotFoundMessageBase = @"Asset category with name '{0}' was not found";

                string categoryNotFoundMessage = String.Format(categoryNotFoundMessageBase, assetCategory);

                const string categoryNotFoundExMessageBase = categoryNotFoundMessageBase;

                string categoryNotFoundExMessage = String.Format(categoryNotFoundExMessageBase, assetCategory);

                CategoryNotFoundFault categoryNotFoundFault = new CategoryNotFoundFault(assetCategory);
                throw new FaultException<CategoryNotFoundFault>(categoryNotFoundFault, new FaultReason(categoryNotFoundExMessage));
            }

            fieldSchemaList = webSchema.Fields.ToArray();

            return fieldSchemaList;
        }

        /// <summary>
        /// Asks the metadata service to rebuild its cache from the instance base path and this
        /// request's database service. When the metadata service is the registered component, later
        /// requests see the reloaded schema too.
        /// </summary>
        public void ReloadSchema()
        {
            MetadataService.ReloadCache(configService.CurrentInstanceBasePath, _databaseService);
        }

        public AssetRecordContract Retrieve(string assetCategory, int internalId, string[] fields)
        {
            log.DebugFormat("Retrieve executed by {0}", CurrentUser);

            AssetRecordContract assetRecord = _myDataReaderService.GetRecord(assetCategory, internalId, fields);

            return assetRecord;
        }

        /// <summary>
        /// Passes a null result from the reader service through as null rather than converting it
        /// to an empty array.
        /// </summary>
        public AssetRecordContract[] RetrieveAll(string assetCategory, string[] fields)
        {
            log.DebugFormat("RetrieveAll executed by {0}", CurrentUser);
            var assetRecords = _myDataReaderService.GetAllRecords(assetCategory, fields);
            if (assetRecords != null)
            {
                return assetRecords.ToArray();
            }

            return null;
        }

        public AssetRecordContract[] RetrieveMultiple(string assetCategory, int[] internalIds, string[] fields)
        {
            log.DebugFormat("RetrieveMultiple executed by {0}", CurrentUser);
            var assetRecords = _myDataReaderService.GetRecords(assetCategory, internalIds, fields);
            if (assetRecords != null)
            {
                return assetRecords.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Wraps the single query in a one-element array and reuses the multiple lookup. Because
        /// RetrieveMultipleByAssetId returns null instead of an empty array, result[0] is only
        /// reached when at least one record came back.
        /// </summary>
        public AssetRecordContract RetrieveByAssetId(QueryByAssetRecordContract query)
        {
            var result = RetrieveMultipleByAssetId(new[] { query });
            if (result != null)
            {
                return result[0];
            }
            return null;
        }

        /// <summary>
        /// Returns null both when the reader gives null and when it gives an empty sequence.
        /// Callers never receive a zero-length array from this method.
        /// </summary>
        public AssetRecordContract[] RetrieveMultipleByAssetId(QueryByAssetRecordContract[] query)
        {
            var assetRecords = _myDataReaderService.GetRecordsByAssetId(query);
            if (assetRecords != null && assetRecords.Any())
            {
                return assetRecords.ToArray();
            }
            return null;
        }

        public AssetRecordContract[] SearchExact(string assetCategory, FieldValuePairContract[] criteria)
        {
            log.DebugFormat("SearchExact executed by {0}", CurrentUser);

            try
            {
                // SearchExactRequest - This method takes field name-value pairs and returns records where these fields contain exact value supplied in search criteria.
                var assetRecords = _myDataReaderService.SearchForFieldValuePairs(assetCategory, criteria);

                // A null result from the reader stays null. Any exception is logged as fatal and
                // also returns null, so callers cannot tell a failed search from a null result.
                return assetRecords == null ? null : assetRecords.ToArray();
            }
            catch (Exception ex)
            {
                log.Fatal("Unhandled exception", ex);
                return null;
            }
        }

        public AssetRecordContract[] SearchLike(string assetCategory, FieldValuePairContract[] criteria)
        {
            log.DebugFormat("SearchLike executed by {0}", CurrentUser);

            try
            {
                // SearchLikeRequest - This method takes field name-value pairs and returns records where fields are like the values supplied in search criteria. The method can be used to simulate a primitive search. E.g. "All records where Description contains the word "BROKEN"" 
                var assetRecords = _myDataReaderService.SearchLike(assetCategory, criteria);

                // Same handling as SearchExact: a null result stays null, and any exception is
                // logged and turned into null.
                return assetRecords == null ? null : assetRecords.ToArray();
            }
            catch (Exception ex)
            {
                log.Fatal("Unhandled exception", ex);
                return null;
            }
        }

        /// <summary>
        /// Unlike the other search operations there is no try/catch or null test here. Exceptions
        /// from the reader service reach the caller as WCF faults.
        /// </summary>
        public AssetRecordContract[] SearchByCriteria(string assetCategory, SearchTermsContract[] criteria, string[] requiredFields)
        {
            log.DebugFormat("Search executed by {0}", CurrentUser);

            // SearchRequest - This method takes a criteria term array and returns the corresponding recordset in the asset category.                     
            return _myDataReaderService.SearchByCriteria(assetCategory, criteria, requiredFields).ToArray();
        }

        /// <summary>
        /// An empty or null keyword returns an empty array without querying. Otherwise the keyword
        /// is split on ';' and all parts are passed to the reader service together with the fields
        /// to search.
        /// </summary>
        public AssetRecordContract[] SearchByKeywordInFields(string assetCategory, string keyword, string[] searchFields)
        {
            log.DebugFormat("Search executed by {0}", CurrentUser);

            if (string.IsNullOrEmpty(keyword))
            {
                log.DebugFormat("Keyword is empty.");

                return new AssetRecordContract[0];
            }

            try
            {
                //Break the keyword into word. if any keyword is present
                //keyword can be present in single field or multiple fields
                var keywordParts = keyword.Split(KEYWORD_SEPERATOR);

                // string.Split keeps empty entries, so "pump;valve" gives ["pump","valve"] while
                // "pump;;" gives ["pump","",""]. All parts are passed on unchanged.
                var assetRecords = _myDataReaderService.SearchByKeywordInFields(assetCategory, keywordParts, searchFields);

                return assetRecords == null ? null : assetRecords.ToArray();
            }
            catch (Exception ex)
            {
                log.Fatal("Unhandled exception", ex);
                return null;
            }
        }

        /// <summary>
        /// Each query entry carries an asset ID list with a filter. A null result stays null, and a
        /// non-null result is converted to an array.
        /// </summary>
        public AssetRecordContract[] RetrieveMultipleByAssetIDWithFilter(QueryByAssetRecordsListContract[] query)
        {
            log.DebugFormat("RetrieveMultipleByAssetIDWithFilter executed by {0}", CurrentUser);
            var assetRecords = _myDataReaderService.SearchByQuery(query);
            if (assetRecords != null)
            {
                return assetRecords.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Get the combo box item from LU Tables by passing list of field name by category.
        /// </summary>
        /// <param name="fieldNames">Source Field name collection</param>
        public ComboValuesContract[] GetComboBoxItems(string assetCategory, IEnumerable<string> fieldNames)
        {
            // The category together with the field names selects which lookup tables the reader
            // service reads.
            log.DebugFormat("GetComboBoxItems executed by {0}", CurrentUser);

            ComboValuesContract[] comboValuesList = _myDataReaderService.GetComboBoxItems(assetCategory, fieldNames);

            return comboValuesList;
        }

        /// <summary>
        /// Get the Combo box item from LU table by passing the Combo box name of a form.
        /// </summary>
        public ComboValuesContract[] GetComboBoxItemsByParentForm(string parentFormName, string comboBoxName)
        {
            log.DebugFormat("GetComboBoxItemsByParentFrom executed by {0}", CurrentUser);

            // Calls a different GetComboBoxItems overload on the reader service than
            // GetComboBoxItems above: both arguments are strings, a form name and a combo box
            // name, instead of a category and a field list.
            ComboValuesContract[] comboValuesList = _myDataReaderService.GetComboBoxItems(parentFormName, comboBoxName);

            return comboValuesList;
        }

        /// <summary>
        /// Rejects a null record and one whose IsValid() is false with a Failed response before
        /// touching the writer. No fault is thrown for these cases.
        /// </summary>
        public ResponseContract Update(AssetRecordContract record)
        {
            log.DebugFormat("Update executed by {0}", CurrentUser);

            if (record == null)
            {
                log.Warn("Record is null.");
                return new ResponseContract(ResponseCodeContract.Failed, "Record is null.");
            }

            if (!record.IsValid())
            {
                log.Warn("Record is invalid.");
                return new ResponseContract(ResponseCodeContract.Failed, "Record is invalid.");
            }

            return _myDataWriterService.Update(CurrentUser, record);
        }

        public ResponseContract[] UpdateMultiple(AssetRecordContract[] records)
        {
            log.DebugFormat("UpdateMultiple executed by {0}", CurrentUser);

            // A null array gives null back, while an empty array gives an empty array. Both return
            // without calling the writer.
            if (records == null)
            {
                log.Warn("Records is null");
                return null;
            }

            if (records.Length == 0)
            {
                log.Warn("Records is empty array");
                return new ResponseContract[0];
            }

            // The cast to IEnumerable selects the writer's batch Update overload rather than the
            // single-record one, which yields one response per record.
            return _myDataWriterService.Update(CurrentUser, (IEnumerable<AssetRecordContract>)records).ToArray();
        }

        /// <summary>
        /// An empty category gives a Failed response. Any exception from the writer is logged and
        /// returned as a Failed response carrying the exception message, so this operation never
        /// raises a fault itself.
        /// </summary>
        public ResponseContract Dispose(string assetCategory, DisposalDataContract disposalData)
        {
            log.DebugFormat("Dispose executed by {0}", CurrentUser);

            if (string.IsNullOrEmpty(assetCategory))
            {
                log.Warn("assetCategory is null or empty.");
                return new ResponseContract(ResponseCodeContract.Failed, "Invalid asset category.");
            }

            try
            {
                return _myDataWriterService.Dispose(CurrentUser, assetCategory, disposalData);
            }
            catch (Exception e)
            {
                log.Fatal("Unhandled exception", e);
                return new ResponseContract(ResponseCodeContract.Failed, e.Message);
            }
        }

        public ResponseContract[] DisposeMultiple(string assetCategory, DisposalDataContract[] disposalDatas)
        {
            log.DebugFormat("DisposeMultiple executed by {0}", CurrentUser);

            if (string.IsNullOrEmpty(assetCategory))
            {
                log.Warn("assetCategory is null or empty.");
                // Even on invalid input the caller receives an array, here holding one Failed
                // response, so the result length does not necessarily match disposalDatas.
                return new[] { new ResponseContract(ResponseCodeContract.Failed, "Invalid asset category.") };
            }

            try
            {
                // The cast selects the writer's batch Dispose overload. An exception anywhere in
                // the batch replaces all results with a single Failed response.
                return _myDataWriterService.Dispose(CurrentUser, assetCategory, (IEnumerable<DisposalDataContract>)disposalDatas).ToArray();
            }
            catch (Exception e)
            {
                log.Fatal("Unhandled exception", e);
                return new[] { new ResponseContract(ResponseCodeContract.Failed, e.Message) };
            }
        }

        /// <summary>
        /// Inserts a record containing only the "assetID" field, then reads the new record back by
        /// its internal ID. Only that one field is requested, so the returned record carries just
        /// the asset ID.
        /// </summary>
        public AssetRecordContract Add(string assetCategory, string assetId)
        {
            log.DebugFormat("Add executed by {0}", CurrentUser);

            var dataToInsert = new[] { new FieldValuePairContract("assetID", assetId) };

            var result = _myDataWriterService.Insert(CurrentUser, assetCategory, dataToInsert, false);

            return _myDataReaderService.GetRecord(assetCategory, result.InternalId, dataToInsert.Select(p => p.FieldName));
        }

        public AssetRecordContract AddWithData(string assetCategory, FieldValuePairContract[] assetData)
        {
            log.DebugFormat("AddWithData executed by {0}", CurrentUser);

            // The returned record is limited to the fields the caller supplied. For example,
            // sending assetID and Description gives back only those two fields.
            var result = _myDataWriterService.Insert(CurrentUser, assetCategory, assetData, false);

            return _myDataReaderService.GetRecord(assetCategory, result.InternalId, assetData.Select(p => p.FieldName));
        }

        /// <summary>
        /// The insert runs first because both the key photo and the spatial point need the new
        /// record's internal ID. The record is read again at the end so the response reflects the
        /// saved values.
        /// </summary>
        public AssetRecordContract AddAssetWithKeyPhoto(string assetCategory, FieldValuePairContract[] assetData,
                                                               byte[] keyPhoto, GeoPointContract geoPoint)
        {
            log.DebugFormat("AddAssetWithKeyPhoto executed by {0}", CurrentUser);

            // Passes true as the last Insert argument, where Add and AddWithData pass false.
            var result = _myDataWriterService.Insert(CurrentUser, assetCategory, assetData, true);
            // A null photo or geoPoint simply skips that step. The record is still created and
            // returned.
            if (keyPhoto != null)
            {
                _myDataWriterService.SetKeyPhoto(CurrentUser, assetCategory, result.InternalId, keyPhoto);
            }

            if (geoPoint != null)
            {
                _geoSpatialWriterService.InsertAssetSpatialPointData(CurrentUser, assetCategory, result.InternalId,
                                                                     geoPoint);
            }
            return _myDataReaderService.GetRecord(assetCategory, result.InternalId, assetData.Select(p => p.FieldName));
        }

        public void AddAssetSpatialData(string assetCategory, int internalId, GeoPointContract geoPoint)
        {
            _geoSpatialWriterService.InsertAssetSpatialPointData(CurrentUser, assetCategory, internalId, geoPoint);
        }

        /// <summary>
        /// Uses DateTime.Now, the server's local time, as the effective date and delegates to
        /// SplitWithDate.
        /// </summary>
        public ResponseContract Split(string assetCategory, int internalId, string[] assetIds)
        {
            return SplitWithDate(assetCategory, internalId, assetIds, DateTime.Now);
        }

        /// <summary>
        /// The writer splits the record identified by internalId using the given asset IDs. Any
        /// exception is logged and turned into a Failed response.
        /// </summary>
        public ResponseContract SplitWithDate(string assetCategory, int internalId, string[] assetIds, DateTime effectiveDate)
        {
            log.DebugFormat("Split executed by {0}", CurrentUser);

            try
            {
                return _myDataWriterService.Split(CurrentUser, assetCategory, internalId, assetIds, effectiveDate);
            }
            catch (Exception e)
            {
                log.Fatal("Unhandled exception", e);
                return new ResponseContract(ResponseCodeContract.Failed, e.Message);
            }
        }

        /// <summary>
        /// Uses DateTime.Now as the effective date and delegates to MergeWithDate.
        /// </summary>
        public ResponseContract Merge(string assetCategory, int internalId, int[] internalIds)
        {
            return MergeWithDate(assetCategory, internalId, internalIds, DateTime.Now);
        }

        /// <summary>
        /// internalId is the record passed to the writer together with the internalIds array. As
        /// with Split, exceptions become a Failed response.
        /// </summary>
        public ResponseContract MergeWithDate(string assetCategory, int internalId, int[] internalIds, DateTime effectiveDate)
        {
            log.DebugFormat("Merge executed by {0}", CurrentUser);

            try
            {
                return _myDataWriterService.Merge(CurrentUser, assetCategory, internalId, internalIds, effectiveDate);
            }
            catch (Exception e)
            {
                log.Fatal("Unhandled exception", e);
                return new ResponseContract(ResponseCodeContract.Failed, e.Message);
            }
        }

        /// <summary>
        /// Returns -1 when FinancialYearHelper throws, so callers must treat negative values as
        /// failure rather than as a year.
        /// </summary>
        public int GetActiveFinancialYear()
        {
            log.DebugFormat("GetActiveFinancialYear executed by {0}", CurrentUser);
            try
            {
                return FinancialYearHelper.Instance.CurrentFinancialYear;
            }
            catch (Exception e)
            {
                log.Fatal("Unhandled exception", e);
                return -1;
            }
        }

        /// <summary>
        /// Returns a two-element array where index 0 is the start date and index 1 is the end date.
        /// A year of zero or below, for example 0, is logged and gives null.
        /// </summary>
        public DateTime[] GetFinancialYearStartAndEndDate(int financialYear)
        {
            log.DebugFormat("GetFinancialYearStartAndEndDate executed by {0}", CurrentUser);

            if (financialYear <= 0)
            {
                log.ErrorFormat("Financial year '{0}' is not greater than 0.", financialYear);
                return null;
            }

            DateTime start = FinancialYearHelper.Instance.GetFinancialYearStartDate(financialYear);
            DateTime end = FinancialYearHelper.Instance.GetFinancialYearEndDate(financialYear);

            return new[] { start, end };
        }

        public byte[] GetKeyPhoto(string assetCategory, string assetID)
        {
            log.DebugFormat("Get Key Photo for by {0}", CurrentUser);

            var image = _myDataReaderService.GetKeyPhoto(assetCategory, assetID);
            return image;
        }

        /// <summary>
        /// Asks the document service for metadata of every document stored for this asset and
        /// returns it as an array.
        /// </summary>
        public DocumentMetaDataContract[] GetDocumentsMetadata(string categoryIdentifier, string assetId)
        {
            log.DebugFormat("Get Document Metadata by {0}", CurrentUser);

            var documentsMetadata = _documentService.GetDocumentsMetadata(categoryIdentifier, assetId);

            return documentsMetadata.ToArray();
        }

        public int GetUploadedDocumentCount(string categoryIdentifier, string assetId)
        {
            log.DebugFormat("Get uploaded Document count by {0}", CurrentUser);

            // Loads the full metadata list and counts it, so the cost is the same as
            // GetDocumentsMetadata.
            return _documentService.GetDocumentsMetadata(categoryIdentifier, assetId).Count();
        }

        public DocumentContract GetDocument(string categoryIdentifier, string assetId, string filename)
        {
            log.DebugFormat("Get Document Metadata by {0}", CurrentUser);

            return _documentService.GetDocument(categoryIdentifier, assetId, filename);
        }

        public ImageThumbnailDataContract[] GetImageThumbnails(string categoryIdentifier, string assetId)
        {
            log.DebugFormat("Get Thumbnail Images for {0}", CurrentUser);
            // The image calls in this class always pass ImageType.AssetImages, so only asset
            // images are reached through these operations.
            var imageThumbDataContracts = _imageService.GetImageThumbnails(categoryIdentifier, assetId, ImageService.ImageType.AssetImages);
            return imageThumbDataContracts.ToArray();
        }

        public ImageDataContract GetImageDetails(string categoryIdentifier, string assetId, string filename)
        {
            log.DebugFormat("Get Image by {0}", CurrentUser);
            return _imageService.GetImageDetails(categoryIdentifier, assetId, filename, ImageService.ImageType.AssetImages);
        }

        public byte[] GetImage(string categoryIdentifier, string assetId, string filename, bool isThumbNail)
        {
            log.DebugFormat("Get Image by {0}", CurrentUser);
            return _imageService.GetImage(categoryIdentifier, assetId, filename, isThumbNail, ImageService.ImageType.AssetImages);
        }

        /// <summary>
        /// Associations are keyed by internal ID, so the asset ID is first resolved through the
        /// reader service. The resolved ID is then passed unchecked to the association service.
        /// </summary>
        public AssetAssociationContract[] GetAssetAssociation(string categoryIdentifier, string assetId)
        {
            log.DebugFormat("Get asset association by {0}", CurrentUser);

            var assetInternalId = _myDataReaderService.GetAssetInternalIdByAssetId(categoryIdentifier, assetId);

            var associations = _assetTreeAssociationService.GetAssetAssociation(categoryIdentifier, assetInternalId);

            return associations.ToArray();
        }

        /// <summary>
        /// The image details travel with the bytes and are handed to the image service, which
        /// returns true or false.
        /// </summary>
        public bool UploadImage(ImageDataContract imageDetails, byte[] imageData)
        {
            log.DebugFormat("Upload image by {0}", CurrentUser);

            return _imageService.UploadImage(imageDetails, imageData);
        }

        public bool UploadDocument(DocumentMetaDataContract documentDetails, byte[] documentData)
        {
            log.DebugFormat("Upload document by {0}", CurrentUser);

            return _documentService.UploadDocument(documentDetails, documentData);
        }

        /// <summary>
        /// Delegates entirely to the geospatial reader, which receives and returns arrays of
        /// projection contracts.
        /// </summary>
        public GeoProjectionContract[] GetProjections(GeoProjectionContract[] geoProjectionContracts)
        {
            log.DebugFormat("Get Projection by {0}", CurrentUser);

            return _geoSpatialReaderService.GetAssetGeometryData(geoProjectionContracts);
        }

        #region Utility Method

        /// <summary>
        /// Throws a typed license fault when no license service could be resolved or when it
        /// reports the license as invalid. The fault reason is a fixed message in the first case
        /// and the service's own status message in the second.
        /// </summary>
        private void CheckLicense()
        {
            if (_licenseService == null || !_licenseService.IsLicenseValid)
            {
                string licenseMessage = _licenseService == null ? "myData software licence could not be checked. Please contact Cysalix Pty Ltd." : _licenseService.GetLicenseStatusMessage();

                InvalidLicenseFault invalidLicenseFault = new InvalidLicenseFault { Message = licenseMessage };

                throw new FaultException<InvalidLicenseFault>(invalidLicenseFault, new FaultReason(licenseMessage));
            }
        }

        /// <summary>
        /// CurrentUser is read through this method, and its value appears in every debug log line
        /// and in the writer calls above.
        /// </summary>
        private string GetAuthenticatedUsername()
        {
            var username = "admin";

            return username;
        }

        /// <summary>
        /// Evaluated afresh on each access through GetAuthenticatedUsername.
        /// </summary>
        private string CurrentUser
        {
            get { return GetAuthenticatedUsername(); }
        }

        #endregion



    }
}
