using System.Data;
using System.Data.Common;
using System.Linq;
using log4net;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Component.GuiComponents;
using MyData.Metadata;
using System;
using System.Collections.Generic;
using MyData.SupportedPlugin;

namespace MyData.Components.Services
{
    /// <summary>
    /// Implementation of <c>IAssetRegisterService</c>
    /// </summary>
    public class AssetRegisterService : IAssetRegisterService
    {
        private readonly IDictionary<string, IAssetCategoryMetadata> assetCategoriesByIdentifier;
        private readonly IDictionary<string, IAssetCategoryMetadata> assetCategoriesByLabel;
        private static readonly ILog logger = LogManager.GetLogger(typeof(IAssetRegisterService));

        /// <summary>
        /// <c>AssetRegisterService</c> constructor
        /// </summary>
        /// <param name="assetIndexParser">asset index parser containing all asset info</param>
        public AssetRegisterService(IAssetIndexParser assetIndexParser)
        {
            if(assetIndexParser == null)
            {
                const string errorReason = "Asset Index Parser can not be null.";
                // The GUID prefix tags this log line so it can be found in the logs; the plain
                // Exception carries only the reason text.
                logger.ErrorFormat("A36F8B29-4023-4BA8-B352-76FF41C2E862 - {0}", errorReason);
                throw new Exception(errorReason);
            }
            // Sorted by display name so that enumeration of the values and keys follows label
            // order; this leans on Dictionary keeping insertion order when nothing is removed,
            // which the class never does.
            assetCategoriesByIdentifier = assetIndexParser.GenerateAssetDictionary().OrderBy(metadata => metadata.Value.UIMetadata.DisplayName).ToDictionary(metadata => metadata.Key, metadata => metadata.Value);
            // Throws ArgumentException if two categories share a display name, so labels must be
            // unique across the index for construction to succeed.
            assetCategoriesByLabel = assetCategoriesByIdentifier.Values.ToDictionary(metadata => metadata.UIMetadata.DisplayName);
        }

        /// <summary>
        /// Retrieves the specified asset metadata by its name.
        /// </summary>
        /// <param name="categoryName">Name of the category.</param>
        /// <returns><c>IAssetCategoryMetadata</c></returns>
        public IAssetCategoryMetadata GetAssetCategoryByIdentifier(string categoryName)
        {
            if (categoryName == null)
            {
                return null;
            }

            // ContainsAsset also rejects an empty identifier, so an empty string is logged as
            // missing and returns null rather than reaching the indexer.
            if (!ContainsAsset(categoryName))
            {
                logger.Error(string.Format("136F73FF-7BF7-422F-8E83-531AAFDFE586 Asset Category with identifier {0} does not existed in the system", categoryName));
                return null;
            }

            return assetCategoriesByIdentifier[categoryName];
        }

        /// <summary>
        /// Retrieves the specifield asset metadata by its label.
        /// </summary>
        /// <param name="categoryLabel">the label of the asset category</param>
        /// <returns><c>IAssetCategoryMetadata</c></returns>
        public IAssetCategoryMetadata GetAssetCategoryByLabel(string categoryLabel)
        {
            if (categoryLabel == null)
            {
                return null;
            }

            // Unlike lookup by identifier, an empty label is not rejected up front and is simply
            // looked up as a key.
            if (!assetCategoriesByLabel.ContainsKey(categoryLabel))
            {
                logger.Error(string.Format("97AC0FD6-05F6-4C8B-8E60-FAD2B0C1CF05 - Asset Category with label {0} does not existed in the system", categoryLabel));
                return null;
            }

            return assetCategoriesByLabel[categoryLabel];
        }

        /// <summary>
        /// Checks to see if the specifield asset has been registered by its name.
        /// </summary>
        /// <param name="categoryName">the name of the asset category</param>
        /// <returns><c>true</c> if an asset is registered with the specified name, otherwise <c>false</c></returns>
        public bool ContainsAsset(string categoryName)
        {
            if (string.IsNullOrEmpty(categoryName))
            {
                return false;
            }
            
            return assetCategoriesByIdentifier.ContainsKey(categoryName);
        }

        /// <summary>
        /// Retrieves the metadata for all registered asset categories.
        /// </summary>
        /// <returns><c>Metadata</c> for all registered asset categories</returns>
        public virtual IEnumerable<IAssetCategoryMetadata> GetAllAssetCategories()
        {
            return assetCategoriesByIdentifier.Values;
        }

        /// <summary>
        /// Retrieves the name of all registered asset categories.
        /// </summary>
        /// <returns>Name of the asset categories</returns>
        public string[] GetAllAssetCategoryNames()
        {
            return assetCategoriesByIdentifier.Keys.ToArray();
        }

        /// <summary>
        /// Gets the count of asset categories
        /// </summary>
        public int AssetCategoriesCount { get { return assetCategoriesByIdentifier.Count; } }

        /// <summary>
        /// Checks to see if the specifield asset category is valid
        /// </summary>
        /// <param name="assetCategoryName">the name of the asset category</param>
        /// <param name="assetTableName">the name of the asset table</param>
        /// <param name="dbConnection">the database db connection</param>
        /// <returns><c>true</c> if valid, otherwise <c>false</c></returns>
        internal static bool IsValidAssetCategory(string assetCategoryName, string assetTableName, DbConnection dbConnection)
        {
            if (string.IsNullOrEmpty(assetCategoryName))
            {
                return false;
            }

            if (string.IsNullOrEmpty(assetTableName))
            {
                return false;
            }

            // A category counts as valid only when its name equals its table name exactly, using a
            // case-sensitive comparison.
            if (assetCategoryName != assetTableName)
            {
                return false;
            }

            // The restriction slots for the "Tables" collection are catalog, schema, table name
            // and table type; only the table name is set, so a table of that name in any schema
            // matches.
            var restrictions = new string[4];
            restrictions[2] = assetTableName;

            // Any single matching schema row is enough to treat the table as existing.
            using (DataTable dt = dbConnection.GetSchema("Tables",restrictions))
            {
                if (dt.Rows.Count == 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the tab page or datanode component that has the corresponding field item
        /// </summary>
        /// <param name="fieldItem">Check if the component has this field item definition</param>
        /// <param name="tabName">Component tab page name</param>
        /// <param name="isForce">Force to seach based on field name definition</param>
        /// <returns>IMetadata</returns>
        public IMetadata GetMetadataFromFieldItem(IFieldItem fieldItem, string tabName, bool isForce = false)
        {
            IMetadata metaData = null;
            var found = false;
            // Categories are searched in display-name order, so if two categories qualify the
            // first by label wins.
            foreach (var assetCategory in GetAllAssetCategories())
            {
                if (!found)
                {
                    // Throws if one category has two metadata tabs with the same display name.
                    var mdDic = assetCategory.GetAllMDListMetaData().ToDictionary(m => m.UIMetadata.DisplayName);
                    if (mdDic.ContainsKey(tabName))
                    {
                        metaData = mdDic[tabName];
                        found = true;
                    }
                }

                // The field search runs when no tab was matched, or always when isForce is set;
                // with isForce, a category holding the field replaces a tab already found.
                if (isForce || metaData == null)
                {
                    var dataFields = assetCategory.DataMetadata.Fields;
                    if (dataFields.Any(categoryFieldItem => categoryFieldItem.RefName.Equals(fieldItem.RefName)))
                    {
                        metaData = assetCategory;
                    }
                }

                // Stops at the first category that yields a result, whether it came from a tab
                // name or from a field match.
                if (metaData != null)
                    break;
            }
            return metaData;
        }

        /// <summary>
        /// Determines wheter the specified control has been added to the FieldFieldMetaData
        /// </summary>
        /// <param name="fieldMetaData">the Metadata to be searched</param>
        /// <param name="controlToFind">the name of the control to be located</param>
        /// <param name="controlComponentTag">the control ComponentTag attribute</param>
        /// <returns><c>true</c> if a matching control is found, otherwise <c>false</c></returns>
        public bool IsFieldControlFound(IMetadata fieldMetaData, string controlToFind, string controlComponentTag)
        {
            var controlList = fieldMetaData.UIMetadata.Search(controlToFind);
            // A control counts only if its ComponentTag and its RefName both match exactly; Search
            // alone is not relied on to give exact matches.
            return controlList.Any(guiControl => guiControl.ComponentTag.Equals(controlComponentTag) && guiControl.RefName.Equals(controlToFind));
        } 
    }
}
