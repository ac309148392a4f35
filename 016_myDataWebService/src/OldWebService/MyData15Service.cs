/*
 * Implements the older web service contract for adding, updating, searching and describing asset
 * records. WCF creates a new object for every call. The constructor therefore checks the license
 * on each request and builds a database service from the configured connection string. It also
 * registers an access-control manager in the shared AppToolKit if none exists yet. Finally it
 * wires reader and writer services over that database. Each operation logs the current user and
 * delegates to those services, and the current user is always "admin". Declared faults are thrown
 * for bad categories and licenses. The search operations catch every exception and return null
 * instead.
 */
using System;
using System.Linq;
using System.ServiceModel;
using log4net;
using Cysalix.Data.Database;
using myDataWebService.Data;
using myDataWebService.Data.FaultContracts;
using myDataWebService.Engine;
using myDataWebService.Services;
using myDataWebService.Services.LicenseService;
using myDataWebService.Services.ReaderService;
using myDataWebService.Services.WriterService;
using MyData.Components.Security;
using myDataWebService.Engine.SelviLia;
using MyData.Util;

namespace myDataWebService.OldWebService
{
	/// <summary>
	/// PerCall makes every request run the constructor, so instance fields are never shared between
	/// requests. The AppToolKit registry and the static logger are process-wide and can be reached
	/// by concurrent calls.
	/// </summary>
	[ServiceBehavior(
		Namespace = "urn://webservices.cysalix.com",
		InstanceContextMode = InstanceContextMode.PerCall,
		ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class MyData15Service : IMyDataService
    {
        private readonly MyDataReaderService _myDataReaderService;
        private readonly MyDataWriterService _myDataWriterService;
        private readonly IDatabaseService _databaseService;
        private static readonly ILog log = LogManager.GetLogger(typeof(MyData15Service));

        public MyData15Service()
        {
            // The license check runs first, so an invalid license faults before any database
            // service is created.
            CheckLicense();
            var databaseServiceFactory = new DatabaseServiceFactory(ConfigService.ConnectionString);

            _databaseService = databaseServiceFactory.DatabaseService;
            // This needs _databaseService assigned just above. The reader and writer below also
            // read MetadataService, whose fallback path uses _databaseService.
            RegisterWebServiceAccessControlManager(_databaseService);
            _myDataReaderService = new MyDataReaderService(MetadataService, new DatabaseReader(MetadataService, _databaseService));
            _myDataWriterService = new MyDataWriterService(MetadataService, new DatabaseWriter(MetadataService, _databaseService), new RegisterFunctions(MetadataService, _databaseService));
        }

        /// <summary>
        /// Resolved from the host's service locator on every access, not cached.
        /// </summary>
        private IConfigurationService ConfigService
        {
            get { return ServiceHost.ServiceLocator.Get<IConfigurationService>(); }
        }
        private IMetadataService MetadataService
        {
            // Uses the component registered as "MetadataService" if there is one. If none is
            // registered, every access builds a new helper from the instance base path and
            // _databaseService, so the constructor may get a separate metadata service for each of
            // its three uses.
            get { return AppToolKit.GetInstance().GetComponent("MetadataService") != null ? AppToolKit.GetInstance().GetComponent("MetadataService") as IMetadataService : new MetadataServiceInstanceHelper(ConfigService.CurrentInstanceBasePath, _databaseService).MetaDataServiceInstance; }
        }
        /// <summary>
        /// The first manager registered wins; a later call finds it and returns without replacing
        /// it.
        /// </summary>
        private void RegisterWebServiceAccessControlManager(IDatabaseService databaseService)
        {
            var accessControlManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as IAccessControlManager;
            if (accessControlManager != null)
                return;

            accessControlManager = new WebserviceAccessManager(databaseService);
            AppToolKit.GetInstance().RegisterComponent("MyData.Component.AccessControl", accessControlManager);
        }

        /// <summary>
        /// Inserts the record, then reads it back by its new internal id, asking only for the
        /// fields that were supplied. Null is returned if the read finds nothing.
        /// </summary>
        public AssetRecord AddWithData(string assetCategory, FieldValuePair[] assetData)
        {
            log.DebugFormat("AddWithData executed by {0}", CurrentUser);
            var creationResult = _myDataWriterService.InsertRecord(CurrentUser, assetCategory, assetData);
            var addedRecord = _myDataReaderService.GetRecord(assetCategory, creationResult.InternalId, assetData.Select(p=>p.FieldName));
            return(addedRecord!=null ) ? _myDataWriterService.ConvertToAssetRecord(addedRecord) : null; 
        }

        /// <summary>
        /// An empty or null category and an unknown category both raise declared
        /// FaultException&lt;T&gt; faults. The ExceptionHandler behavior logs those at Info level
        /// rather than Fatal.
        /// </summary>
        public FieldSchema[] GetSchema(string assetCategory)
        {
            log.DebugFormat("GetSchema executed by {0}", CurrentUser);
            if (string.IsNullOrEmpty(assetCategory))
            {
                throw new FaultException<CategoryEmptyFault>(new CategoryEmptyFault() { Message = "There is no Asset category specified to perform required operation" },
                                                               new FaultReason("There is no Asset category specified to perform required operation"));
            }

            var schema = MetadataService.GetWebSchema(assetCategory);
            if (schema == null)
            {
                var fault = new CategoryNotFoundFault(assetCategory);
                throw new FaultException<CategoryNotFoundFault>(fault, new FaultReason(string.Format("Asset category with name '{0}' was not found", assetCategory)));
            }

            return schema.Fields_15.ToArray();
        }

        /// <summary>
        /// A null input gives a null result and an empty array gives an empty array, both without
        /// touching the writer.
        /// </summary>
        public Response[] UpdateMultiple(AssetRecord[] records)
        {
            log.DebugFormat("UpdateMultiple executed by {0}", CurrentUser);

            if (records == null)
            {
                log.Warn("Records is null");
                return null;
            }
            if (records.Length == 0)
            {
                log.Warn("Records is empty array");
                return new Response[0];
            }

            return _myDataWriterService.Update(CurrentUser, records).ToArray();
        }

        /// <summary>
        /// The single keyword is wrapped in a one-element array for the reader. No matches gives
        /// null rather than an empty array. Any exception is logged and swallowed, so the caller
        /// also gets null and the WCF error handler never sees it.
        /// </summary>
        public AssetRecord[] Search(string assetCategory, string keyword, string[] searchFields)
        {
            log.DebugFormat("SearchLike executed by {0}", CurrentUser);
            try
            {
                var results= _myDataReaderService.SearchByKeywordInFields(assetCategory, new string[]{keyword}, searchFields);
                if (results == null || !results.Any())
                {
                    return null;
                }
                return results.Select(record => _myDataWriterService.ConvertToAssetRecord(record)).ToArray();
            }
            catch (Exception ex)
            {
                log.Fatal("Unhandled exception", ex);
                return null;
            }
        }

         /// <summary>
         /// Handles results and errors like Search, returning null for no matches or on any
         /// exception.
         /// </summary>
         public AssetRecord[] SearchExact(string assetCategory, FieldValuePair[] criteria)
        {
            log.DebugFormat("SearchExact executed by {0}", CurrentUser);
            try
            {
              var results = _myDataReaderService.SearchExactFor15WebService(assetCategory, criteria).ToArray();
                if (results == null || !results.Any())
                {
                    return null;
                }
                return results.Select(record => _myDataWriterService.ConvertToAssetRecord(record)).ToArray();
            }
            catch (Exception ex)
            {
                log.Fatal("Unhandled exception", ex);
                return null;
            }
        }

        /// <summary>
        /// A missing license service gives a fixed message, and an invalid license gives the
        /// service's own status message. Both are thrown as
        /// FaultException&lt;InvalidLicenseFault&gt; from the constructor, which fails the request.
        /// </summary>
        private void CheckLicense()
        {
            var licenseService = ServiceHost.ServiceLocator.Get<ILicenseService>();
            if (licenseService == null || !licenseService.IsLicenseValid)
            {
                var licenseMsg = licenseService == null ? "myData software licence could not be checked. Please contact Cysalix Pty Ltd." : licenseService.GetLicenseStatusMessage();
                throw new FaultException<InvalidLicenseFault>(new InvalidLicenseFault() { Message = licenseMsg },
                                                              new FaultReason(licenseMsg));    
            }

        }

        /// <summary>
        /// Always returns "admin", whatever the caller's identity.
        /// </summary>
        private string getAuthenicatedUsername()
        {
            return "admin";
        }
        
        /// <summary>
        /// Every log line and every insert or update is attributed to this value.
        /// </summary>
        private string CurrentUser { get { return getAuthenicatedUsername(); } }
    }
}
