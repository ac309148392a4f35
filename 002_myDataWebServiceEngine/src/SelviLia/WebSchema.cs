/*
 * Describes the fields a category exposes through the web service and builds such descriptions for
 * all asset categories. A WebSchema made from IDataMetadata holds one category's fields keyed by
 * name, filling label, length, type and combo-box flag from that metadata. A WebSchema made from
 * IWebserviceXmlFileHelper acts as the builder. Its CreateWebSchemaDictionary picks, per category,
 * either the fields listed in the category's XML file or all metadata fields, optionally forced
 * read-only. Categories that end up with no fields are left out of the resulting dictionary.
 */
using log4net;
using MyData.Components.AssetRegister.Data.Metadata;
using myDataWebService.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Common.WebService;
using MyData.Components.Services;
using myDataWebService.Engine.Helpers;
using System.IO;
using Cysalix.Common.Util;
using MyData.Metadata;
using Cysalix.Common;

namespace myDataWebService.Engine.SelviLia
{
    /// <summary>
    /// This class is used to fetch myData meta data and saving it in a modified manner
    /// </summary>
    public class WebSchema : IWebSchema
    {
        #region Variables

        /// <summary>
        /// private variables
        /// </summary>
        private readonly IDataMetadata _metadata;
        /// <summary>
        /// Keyed by field name; the first schema added under a name wins.
        /// </summary>
        private readonly Dictionary<string, FieldSchemaContract> _fields = new Dictionary<string, FieldSchemaContract>();
        private static readonly ILog Log = LogManager.GetLogger(typeof(WebSchema));
        private readonly IWebserviceXmlFileHelper _webserviceXmlFileHelper;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="WebSchema"/> class.
        /// </summary>
        /// <param name="metadata">Meta data of AssetManager.</param>
        /// <Exception cref="System.ArgumentNullException">Is thrown when metadata is null.</Exception>
        public WebSchema(IDataMetadata metadata)
        {
            // Identifier and AddFieldSchema read _metadata, so they need an instance made with
            // this constructor; builder instances have none.
            if (metadata == null)
                throw new ArgumentNullException("metadata");
            _metadata = metadata;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WebSchema"/> class.
        /// </summary>
        /// <param name="webserviceXmlFileHelper">An object of a class that implements <see cref="IWebserviceXmlFileHelper"/></param>
        public WebSchema(IWebserviceXmlFileHelper webserviceXmlFileHelper)
        {
            // Builder instances have no metadata and never get fields, so their Fields is empty
            // and CreateWebSchemaDictionary drops them.
            _webserviceXmlFileHelper = webserviceXmlFileHelper;
        }
        #endregion

        #region Public methods/functions 

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public string Identifier
        {
            get { return _metadata.TableName; }
        }

        /// <summary>
        /// Gets the fields.
        /// </summary>
        /// <value>
        /// The fields.
        /// </value>
        public IEnumerable<FieldSchemaContract> Fields
        {
            get { return _fields.Values; }
        }

        /// <summary>
        /// Gets the fields_15.
        /// </summary>
        /// <value>
        /// The fields_15.
        /// </value>
        public IEnumerable<FieldSchema> Fields_15
        {
            get
            {
                // Builds new FieldSchema copies on every read; IsComboBox is not carried over.
                return
                    Fields.Select(
                        fieldSchemaContract =>
                        new FieldSchema()
                        {
                            FieldLabel = fieldSchemaContract.FieldLabel,
                            FieldLength = fieldSchemaContract.FieldLength,
                            FieldName = fieldSchemaContract.FieldName,
                            FieldType = fieldSchemaContract.FieldType,
                            ReadOnly = fieldSchemaContract.ReadOnly
                        }).ToList();
            }
        }       

        /// <summary>
        /// Gets the field keys.
        /// </summary>
        /// <value>
        /// The field keys.
        /// </value>
        public IEnumerable<string> FieldNames
        {
            get { return _fields.Keys; }
        }

        /// <summary>
        /// Adds the field definition.
        /// </summary>
        /// <param name="fieldSchema">The field schema.</param>
        /// <Exception cref="System.ArgumentNullException">Is thrown when fieldSchema is null.</Exception>
        public void AddFieldSchema(FieldSchemaContract fieldSchema)
        {
            if (fieldSchema == null)
            {
                Log.ErrorFormat("Field schema can not be empty.");
                return;
            }

            // Duplicates are logged and ignored, keeping the field added first.
            if (_fields.ContainsKey(fieldSchema.FieldName))
            {
                Log.WarnFormat("Another field with name {0} already exists.", fieldSchema.FieldName);
                return;
            }
            // The name must resolve in the metadata; unknown names are logged and the field is not
            // added.
            var fieldItem = _metadata.GetFieldItem(fieldSchema.FieldName);

            if (fieldItem == null)
            {
                Log.ErrorFormat("Field with ref '{0}' does not exist in '{1}'.", fieldSchema.FieldName,
                   _metadata.TableName);
                return;
            }
            
            // Label, length and type are always taken from the metadata field here, overwriting
            // whatever the caller set, and the type uses the type's FullName. Only FieldName and
            // ReadOnly keep the caller's values.
            fieldSchema.FieldLabel = fieldItem.Description;
            fieldSchema.FieldLength = fieldItem.FieldSize;
            fieldSchema.FieldType = fieldItem.FieldType.FullName;
            fieldSchema.IsComboBox = fieldItem.IsComboBoxField;
            _fields.Add(fieldSchema.FieldName, fieldSchema);

        }

        /// <summary>
        /// Gets the field.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns></returns>
        public FieldSchemaContract GetField(string fieldName)
        {
            // Returns null for an unknown name instead of throwing.
            if (!_fields.ContainsKey(fieldName))
                return null;

            return _fields[fieldName];
        }

        /// <summary>
        /// Gets the data metadata.
        /// </summary>        
        /// <returns>The web schema</returns>
        public Dictionary<string, IWebSchema> CreateWebSchemaDictionary(IEnumerable<IAssetCategoryMetadata> assetCategoryMetadatas, Dictionary<string, WebserviceCategoryMode> assetCategoriesMode, string basePath)
        {
            var webSchemaDictionary = new Dictionary<string, IWebSchema>();

            // Having no categories at all is fatal, while a missing mode table is only logged;
            // every category then falls back to the default mode value.
            if (assetCategoryMetadatas == null || !assetCategoryMetadatas.Any())
            {
                Log.Error("There is no asset category available.");
                throw new Exception("There is no asset category available.");
            }
            if (assetCategoriesMode == null || !assetCategoriesMode.Any())
            {
                Log.Error("Asset category configuration table is empty.");                
            }
            // The XML file list is gathered once from the base path and shared by all categories.
            var webserviceXmlFiles = _webserviceXmlFileHelper.ProcessWebserviceXmlFiles(basePath);

            foreach (var assetCategoryInformation in assetCategoryMetadatas)
            {
                IWebSchema webSchema = new WebSchema(_webserviceXmlFileHelper);
                // TryGetValue leaves the default enum value on a miss, so a category without
                // configuration gets default(WebserviceCategoryMode), the same as when no table
                // was loaded.
                WebserviceCategoryMode webserviceCategoryMode = default(WebserviceCategoryMode);
                if (assetCategoriesMode != null)
                    assetCategoriesMode.TryGetValue(assetCategoryInformation.Identifier, out webserviceCategoryMode);               
                // A mode that matches none of the cases keeps the empty builder instance, which
                // the check below drops.
                switch (webserviceCategoryMode)
                {
                    case WebserviceCategoryMode.CUSTOM:
                        {
                            webSchema = CreateCustomWebSchema(assetCategoryInformation, webserviceXmlFiles, basePath);
                            break;
                        }
                    case WebserviceCategoryMode.FULL:
                        {
                            webSchema = CreateFullWebSchema(assetCategoryInformation, false);
                            break;
                        }
                    case WebserviceCategoryMode.FULL_READ_ONLY:
                        {
                            webSchema = CreateFullWebSchema(assetCategoryInformation, true);
                            break;
                        }

                }
                // Only categories with at least one field are added; Add throws if two categories
                // share an identifier.
                if (webSchema.Fields != null && webSchema.Fields.Any())
                {
                    webSchemaDictionary.Add(assetCategoryInformation.Identifier, webSchema);
                }
            }
            return webSchemaDictionary;
        }
        
        /// <summary>
        /// Creates the custom web schema.
        /// </summary>
        /// <param name="assetCategoryMetadata">The asset category metadata.</param>
        /// <param name="webServiceXmlFiles"></param>
        /// <param name="basePath"></param>
        /// <returns></returns>
        private IWebSchema CreateCustomWebSchema(IAssetCategoryMetadata assetCategoryMetadata, IEnumerable<string> webServiceXmlFiles, string basePath)
        {
            // Each early return hands back this empty instance, which leaves the category out of
            // the dictionary.
            IWebSchema webSchema = new WebSchema(_webserviceXmlFileHelper);
            if (assetCategoryMetadata == null)
                return webSchema;

            var dataMetadata = assetCategoryMetadata.DataMetadata;

            if (dataMetadata == null)
                return webSchema;
            // Get asset category xml file name
           
            string refreshXmlFilePath = _webserviceXmlFileHelper.GetXmlFileForSpecificCategory(webServiceXmlFiles, assetCategoryMetadata.Identifier);
            string messageString;
            // The category's XML file is looked up by identifier among the files found earlier; an
            // empty result or a file that does not exist ends processing here.
            if (string.IsNullOrEmpty(refreshXmlFilePath) || !_webserviceXmlFileHelper.FileExist(refreshXmlFilePath))
            {
                messageString = string.Format("No meta data found in myData system for XML File: [{0}]", refreshXmlFilePath);
                Log.Error(messageString);
                return webSchema;
            }
            var schema = new WebSchema(dataMetadata);
            // Keeps the text after the last backslash: a\b\c.xml gives c.xml, and a path with no
            // backslash gives LastIndexOf -1 + 1 = 0, which is the whole path.
            string xmlFileName = refreshXmlFilePath.Substring(refreshXmlFilePath.LastIndexOf("\\", StringComparison.CurrentCultureIgnoreCase) + 1);
            
            try
            {
                Log.Info(string.Format("Reading asset category: [{1}] field information from file path: [{0}]", xmlFileName,dataMetadata.TableName));
                var fields = _webserviceXmlFileHelper.GetFieldsFromXml(refreshXmlFilePath);

                foreach (Field field in fields)
                {

                    // XML fields are matched to metadata by name; names unknown to the metadata
                    // are logged and skipped.
                    var fieldItem = dataMetadata.GetFieldItem(field.Name);

                    if (fieldItem != null)
                    {
                        FieldSchemaContract fieldSchema = new FieldSchemaContract();
                        // FieldName is the metadata RefName, which AddFieldSchema looks up again;
                        // that lookup also overwrites the label, length and type set here.
                        fieldSchema.FieldName = fieldItem.RefName;
                        fieldSchema.FieldLabel = fieldItem.Description;
                        fieldSchema.FieldLength = fieldItem.FieldSize;
                        fieldSchema.FieldType = fieldItem.FieldType.ToString();
                        // Read-only if either the metadata field or the XML entry says so.
                        fieldSchema.ReadOnly = (fieldItem.IsReadOnly || field.ReadOnly);
                        schema.AddFieldSchema(fieldSchema);
                    }
                    else
                    {
                        Log.Warn(string.Format("Field: [{0}] of [{1}] XML file is not found in myData System.", field.Name, xmlFileName));
                    }
                }
                // Assigned only after the loop, so an exception while reading the file leaves the
                // empty schema. That category is then dropped, while the other categories still
                // load.
                webSchema = schema;
                Log.Info(string.Format("Meta data information loaded for: [{0}] from file: [{1}]", dataMetadata.TableName,xmlFileName));
            }
            catch (Exception exception)
            {
                // Logged but not rethrown, unlike in CreateFullWebSchema.
                var message = string.Format("Error occurred : [{2}] while parsing XML file [{0}] located at: {1}",
                    xmlFileName, basePath, exception.Message);
                Log.Error(message, exception);
            }

            return webSchema;
        }  

        /// <summary>
        /// Creates full web schema based on isReadOnlyMode.
        /// </summary>        
        /// <param name="assetCategoryMetadata">The asset category metadata.</param>
        /// <param name="isReadOnlyMode">if set to <c>true</c> [asset category is in read only mode].</param>
        /// <returns></returns>
        private IWebSchema CreateFullWebSchema(IAssetCategoryMetadata assetCategoryMetadata, bool isReadOnlyMode)
        {
            IWebSchema webSchema = new WebSchema(_webserviceXmlFileHelper);
            var dataMetadata = assetCategoryMetadata.DataMetadata;

            if (dataMetadata == null)
            {
                string message = string.Format("No meta data found in myData system for {0}",
                    assetCategoryMetadata.Identifier);
                Log.Error(message);
                return webSchema;
            }
            var schema = new WebSchema(dataMetadata);

            try
            {
                Log.Info(string.Format("Reading asset category: [{0}] field information ", dataMetadata.TableName));
                // Every field of the metadata is exposed, not a list taken from XML.
                var fields = dataMetadata.Fields;

                foreach (var field in fields)
                {
                    var fieldSchema = new FieldSchemaContract();
                    fieldSchema.FieldName = field.RefName;
                    fieldSchema.FieldLabel = field.Description;
                    fieldSchema.FieldLength = field.FieldSize;
                    fieldSchema.FieldType = field.FieldType.ToString();
                    // In FULL_READ_ONLY mode every field is read-only; in FULL mode a field is
                    // read-only only if its metadata says so.
                    fieldSchema.ReadOnly = (isReadOnlyMode || field.IsReadOnly);
                    schema.AddFieldSchema(fieldSchema);
                }
                webSchema = schema;
                Log.Info(string.Format("Meta data information loaded for: [{0}] ", dataMetadata.TableName));
            }
            catch (Exception exception)
            {
                var message = string.Format("Error occurred : while parsing metadata field [{0}]  : {1}",
                    assetCategoryMetadata.Identifier, exception.Message);
                Log.Error(message, exception);
                // Rethrown as a new Exception carrying only the message text, which stops
                // CreateWebSchemaDictionary and with it the whole metadata build.
                throw new Exception(message);
            }

            return webSchema;
        }       
      

        #endregion

    }
}
