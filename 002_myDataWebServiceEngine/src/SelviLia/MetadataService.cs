/*
 * Holds two dictionaries keyed by category name, one of metadata wrappers and one of web schemas,
 * plus a derived map from category name to display title. Lookups read these dictionaries
 * directly. ReloadCache rebuilds them from XML under a base path and category configuration from
 * the database, re-registers the asset register service, and then recomputes the title map. The
 * constructor keeps references to the dictionaries it is passed, so the reload clears and refills
 * the caller's metadata dictionary itself.
 */
using System.Collections.Generic;
using System.Linq;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Services;
using MyData.Resource;
using MyData.Util;
using myDataWebService.Engine.SelviLia.Metadata;
using myDataWebService.Engine.Helpers;

namespace myDataWebService.Engine.SelviLia
{
    public class MetadataService : IMetadataService
    {
        private Dictionary<string, IWebSchema> _webServiceFields;

        private readonly Dictionary<string, IXmlBasedMetadata> _assetCategoryMetadatas;
        private Dictionary<string, string> _categoryNames;

        private static readonly ILog log = LogManager.GetLogger(typeof(MetadataService));

        public MetadataService(Dictionary<string, IXmlBasedMetadata> assetCategoryMetadatas, Dictionary<string, IWebSchema> webServiceSchemas)
        {
            if (_assetCategoryMetadatas == null)
            {
                _assetCategoryMetadatas = new Dictionary<string, IXmlBasedMetadata>();
            }

            _assetCategoryMetadatas = assetCategoryMetadatas;

            if (_webServiceFields == null)
            {
                _webServiceFields = new Dictionary<string, IWebSchema>();
            }

            _webServiceFields = webServiceSchemas;

            // Category names are worked out at construction and again when ReloadCache runs.
            _categoryNames = getCategoryNames();
        }

        /// <summary>
        /// Takes web-schema keys that also have metadata and maps each one to that metadata's
        /// Title; for example, schemas {A,B} and metadata {B,C} give {B: B's title}. If either
        /// dictionary is null, the result is empty.
        /// </summary>
        private Dictionary<string, string> getCategoryNames()
        {
            if (_webServiceFields == null || _assetCategoryMetadatas == null)
            {
                return new Dictionary<string, string>();
            }

            return _webServiceFields.Keys.Where(categoryName => _assetCategoryMetadatas.ContainsKey(categoryName)).ToDictionary(categoryName => categoryName, categoryName => _assetCategoryMetadatas[categoryName].Title);
        }

        /// <summary>
        /// Returns the cached dictionary itself; ReloadCache assigns a new one, so a reference held
        /// from before a reload keeps the old map.
        /// </summary>
        public Dictionary<string, string> CategoryNames()
        {
            return _categoryNames;
        }

        /// <summary>
        /// Returns null for an unknown or unloaded category instead of throwing.
        /// </summary>
        public IXmlBasedMetadata GetWrapper(string categoryName)
        {
            if (_assetCategoryMetadatas != null && _assetCategoryMetadatas.ContainsKey(categoryName))
            {
                return _assetCategoryMetadatas[categoryName];
            }

            return null;
        }

        public IWebSchema GetWebSchema(string categoryName)
        {
            // An unknown name is logged as a warning and gives null.
            if (!_webServiceFields.ContainsKey(categoryName))
            {
                log.WarnFormat($"Asset category with name '{categoryName}' was not found");
                return null;
            }

            return _webServiceFields[categoryName];
        }

        public void ReloadCache(string basePath, IDatabaseService databaseService)
        {
            // Both dictionaries are emptied here; the metadata is refilled from the reloaded
            // categories below.
            _assetCategoryMetadatas.Clear();
            _webServiceFields.Clear();

            IXmlResourceService resourceService = new XmlResourceService(basePath);
            IAssetIndexParser parser = new AssetIndexXmlPhase1Parser(resourceService);
            // The phase-two parser wraps the phase-one parser, and the register service is built
            // on that chain.
            parser = new AssetIndexXmlPhase2Parser(parser, resourceService, new ControlBuilderService());

            // The old service is unregistered first so the new one can be registered under the
            // same name.
            AppToolKit.GetInstance().UnregisterComponent("AssetRegisterService");
            var assetRegisterService = new AssetRegisterService(parser);
            AppToolKit.GetInstance().RegisterComponent("AssetRegisterService", assetRegisterService);

            var categories = assetRegisterService.GetAllAssetCategories();
            foreach (var category in categories)
            {
                // Dictionary.Add throws on a duplicate identifier, which stops the reload with the
                // metadata only partly refilled.
                _assetCategoryMetadatas.Add(category.Identifier, new XmlBasedMetadata(category));
            }
            var config = MetadataServiceInstanceHelper.LoadCategoryConfig(new CategoryConfigurationFactory(), databaseService);

            IWebserviceXmlFileHelper fileHelper = new WebserviceXmlFileHelper();
            // Replaces the schema dictionary with one built from the same categories,
            // configuration and base path.
            _webServiceFields = new WebSchema(fileHelper).CreateWebSchemaDictionary(categories, config, basePath);
            // Recomputed last, once both dictionaries hold the reloaded data.
            _categoryNames = getCategoryNames();
        }
    }
}
