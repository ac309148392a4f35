/*
 * Builds the metadata service once and caches it for each helper instance. On the first read of
 * MetaDataServiceInstance, the asset register is parsed from XML under the base path and the
 * per-category web-service modes are loaded from the database. Both feed WebSchema, which produces
 * one schema per category, and the result is combined into a MetadataService. The asset register
 * service and the metadata service are each registered with AppToolKit under a fixed name so other
 * code can look them up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Services;
using myDataWebService.Engine.SelviLia.Metadata;
using myDataWebService.Engine.Helpers;
using MyData.Util;
using log4net;
using Cysalix.Data.Database;
using MyData.Resource;

namespace myDataWebService.Engine.SelviLia
{
    /// <summary>
    /// this class is responsible for returning the instance of myData metadataService
    /// </summary>
    public class MetadataServiceInstanceHelper
    {
        private IMetadataService _metadataServiceInstance;
        /// <summary>
        /// Static, so every construction overwrites the path used by all helper instances,
        /// including ones created earlier.
        /// </summary>
        private static string _applicationBasePath;
        private readonly IDatabaseService _databaseService;
        private static readonly ILog log = LogManager.GetLogger(typeof(MetadataServiceInstanceHelper));

        /// <summary>
        /// Initializes a new instance of the <see cref="MetadataServiceInstanceHelper"/> class.
        /// </summary>
        /// <param name="basePath">The base path.</param>
        /// <param name="databaseService">The database service.</param>
        public MetadataServiceInstanceHelper(string basePath, IDatabaseService databaseService)
        {           
            _applicationBasePath = basePath;
            _databaseService = databaseService;
        }

        /// <summary>
        /// Gets the meta data service instance.
        /// </summary>
        /// <value>
        /// The meta data service instance.
        /// </value>
        public IMetadataService MetaDataServiceInstance
        {
            get
            {
                // Lazy creation: the service is built on first read only. If creation returns
                // null, the field stays null and the next read repeats the whole build and
                // registration.
                if (_metadataServiceInstance == null)
                {
                    log.Info(string.Format("Creating web-service meta data information from instance base path: {0} at Time:{1}", _applicationBasePath,DateTime.Now.ToString("dd'/'MM'/'yyyy HH:mm:ss.fff tt")));
                    _metadataServiceInstance = CreateMetaDataService();
                    log.Info(string.Format("Web-service meta data information creation completed at Time: {0}", DateTime.Now.ToString("dd'/'MM'/'yyyy HH:mm:ss.fff tt")));
                    AppToolKit.GetInstance().RegisterComponent("MetadataService", _metadataServiceInstance);

                }
                return _metadataServiceInstance;
            }
        }

        /// <summary>
        /// Creates the meta data service.
        /// </summary>
        /// <returns></returns>
        private IMetadataService CreateMetaDataService()
        {
            var resourceService = new XmlResourceService(_applicationBasePath);
            var phase1Parser = new AssetIndexXmlPhase1Parser(resourceService);
            var assetIndexXmlParser = new AssetIndexXmlPhase2Parser(phase1Parser, resourceService, new ControlBuilderService());
            var assetRegisterService = new AssetRegisterService(assetIndexXmlParser);
            // Registered before the categories are read, so it is available under this name even
            // when no categories are returned.
            AppToolKit.GetInstance().RegisterComponent("AssetRegisterService", assetRegisterService);
            var assetCategoryMetadatas = assetRegisterService.GetAllAssetCategories();
            // With no categories the method returns null, and no configuration or schemas are
            // loaded.
            if (assetCategoryMetadatas != null)
            {
                // Keyed by category identifier; ToDictionary throws if two categories share an
                // identifier.
                var assetCategoryDictionary = assetCategoryMetadatas.ToDictionary(item => item.Identifier, item => new XmlBasedMetadata(item) as IXmlBasedMetadata);
                var webserviceCategoryMode = LoadCategoryConfig(new CategoryConfigurationFactory(), _databaseService);
                var webserviceXmlFileHelper = new WebserviceXmlFileHelper();
                // The category modes decide, for each category, whether its schema comes from a
                // web-service XML file or from all of its metadata fields.
                var webSchemaDictionary = new WebSchema(webserviceXmlFileHelper).CreateWebSchemaDictionary(assetCategoryMetadatas, webserviceCategoryMode, _applicationBasePath);
                return new MetadataService(assetCategoryDictionary, webSchemaDictionary);
            }
            return null;
        }

        /// <summary>
        /// Loads the category configuration data of asset manager.
        /// </summary>
        public static Dictionary<string, WebserviceCategoryMode> LoadCategoryConfig(ICategoryConfigurationFactory categoryConfigurationFactory, IDatabaseService databaseService)
        {
            var configurations = new Dictionary<string, WebserviceCategoryMode>();
            // The using block disposes the category service even when loading fails.
            using (var categoryService = categoryConfigurationFactory.Create(databaseService))
            {
                try
                {
                    categoryService.LoadConfigurations();
                    var allConfigurations = categoryService.GetAllConfigurations(false);
                    // A null configuration list leaves the empty dictionary, so callers always get
                    // a non-null result; duplicate category identifiers make ToDictionary throw.
                    if (allConfigurations != null)
                        configurations =
                        (allConfigurations.ToDictionary(
                            categoryConfiguration => categoryConfiguration.CategoryIdentifier,
                            categoryConfiguration => categoryConfiguration.WebserviceCategoryMode));
                }
                catch (Exception exception)
                {
                    // The error is logged here and rethrown unchanged, so the caller still sees
                    // the original exception.
                    log.Error(exception);
                    throw;
                }
            }
            return configurations;
        }
    }
}
