/*
 * Declares how each category identifier is tied to an ISupportsCreateNew master plugin and how
 * records are added through that plugin. A caller checks a DataRow with ValidateData, which
 * returns lists of messages keyed by string. It then calls PerformAdd with a token, and later
 * CompleteAdd with a token and a success flag. The token object is the only value that links those
 * two calls.
 */
using System.Collections.Generic;
using System.Data;
using Cysalix.Plugin;
using MyData.SupportedPlugin.CreateNew;
using MyData.Metadata;
using MyData.Components.AssetRegister.Data.Metadata;
using Cysalix.DataExchange.Core;

namespace MyData.Components.CategoryConfig
{
    public interface ICreateNewPluginManager
    {

        /// <summary>
        /// When IsMyDataAssetId is true, assetid plugin cannot be 
        /// changed, and the checkabox is disabled.
        /// </summary>
        bool IsMyDataAssetIDMaster(string categoryIdentifier);

        bool IsSelectedPlugInOfMasterType(string pluginType);
        bool IsUserDefinedMasterPlugin(string categoryIdentifier);
        bool IsAssetIDPatterenSet(string categoryIdentifier);
        bool IsAssetIDReadonly(string categoryIdentifier);
        bool IsOpenSpatialPlugin(string categoryIdentifier);

        IEnumerable<ISupportsCreateNew> SupportCreateNewPlugins { get; }

        void AssignMasterPlugin(string categoryIdentifier, ISupportsCreateNew plugin);
        /// <summary>
        /// Takes plugins keyed by category identifier, the same shape that
        /// GetAllCategoriesMasterPlugins returns.
        /// </summary>
        void AssignMasterPlugins(Dictionary<string, ISupportsCreateNew> configurations);
        Dictionary<string, ISupportsCreateNew> GetAllCategoriesMasterPlugins();
        ISupportsCreateNew GetMasterPlugin(string categoryIdentifier);
        string GetMasterPluginType(string categoryIdentifier);
        Dictionary<string, List<string>> ValidateData(DataRow data, string categoryIdentifier, IEnumerable<ParentAssetForAdd> parents);
        AddNewResponse PerformAdd(DataRow data, object token, string categoryIdentifier, IEnumerable<ParentAssetForAdd> parents);
        void CompleteAdd(object token, bool successfulAdd);

        /// <summary>
        /// Its optional map holds string values rather than plugin instances, and it defaults to
        /// null.
        /// </summary>
        void ValidateAndInsertDefaultPluginData(IEnumerable<IAssetCategoryMetadata> categories, Dictionary<string, string> allCategoriesMasterPlugins = null);
        void SetAssetIdReadonlyInMetadata(IDataMetadata dataMetadata, bool isReadonly);
     }
}
