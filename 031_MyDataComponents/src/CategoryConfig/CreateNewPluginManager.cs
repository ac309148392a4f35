namespace MyData.Components.CategoryConfig
{
    using Cysalix.Plugin;
    using AssetRegister.Data.Metadata;
    using MyData.Metadata;
    using MyData.SupportedPlugin.CreateNew;
    using Services;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Helper class to assist create new operations
    /// </summary>
    public class CreateNewPluginManager : ICreateNewPluginManager
    {
        /// <summary>
        /// Plugins are stored and looked up by type name, and a category's master plugin is kept as
        /// the full type name string.
        /// </summary>
        private readonly PluginManager _pluginManager;
        private readonly ICategoryPluginService _categoryPluginService;
        private readonly IAssetIDPatternService _patternService;
        private readonly IAssetRegisterService _assetRegisterService;

        /// <summary>
        /// Create new plugin manager
        /// </summary>
        /// <param name="pluginManager">plugin manager</param>
        /// <param name="registerService">asset register service instance</param>
        /// <param name="assetIdPatternService">assest id pattern service instance</param>
        /// <param name="categoryPluginService">category plugin service instance</param>
        public CreateNewPluginManager(PluginManager pluginManager, IAssetRegisterService registerService,
            ICategoryPluginService categoryPluginService, IAssetIDPatternService assetIdPatternService)
            : base()
        {
            _pluginManager = pluginManager;
            _patternService = assetIdPatternService;
            _categoryPluginService = categoryPluginService;
            _assetRegisterService = registerService;

            // The user defined plugin is registered first, so it comes before the auto generated
            // plugin whenever the registered create new plugins are enumerated.
            var myDataUserDefinedPlugin = new MyDataCreateNewUserDefined();
            pluginManager.Register<ISupportsCreateNew>(myDataUserDefinedPlugin);

            var myDataCreateNewPlugin = new MyDataCreateNew();
            pluginManager.Register<ISupportsCreateNew>(myDataCreateNewPlugin);

            // Every category that has no saved master plugin gets the user defined plugin by
            // default, and the asset ID read-only flag in its metadata is then synchronised with
            // its master.
            IEnumerable<IAssetCategoryMetadata> categories = _assetRegisterService.GetAllAssetCategories();
            if (categories != null && categories.Any())
            {
                ValidateAndInsertDefaultPluginData(categories);
                foreach (var category in categories)
                {
                    // Under the default user defined master the asset ID stays editable, while any
                    // other master makes it read-only.
                    SetAssetIdReadonlyInMetadata(category.DataMetadata, IsAssetIDReadonly(category.Identifier));
                }
            }
        }

        /// <summary>
        /// Init data for a category if a category's key does not exist in the master plugin configuration table
        /// </summary>
        /// <param name="categories">all categories</param>
        /// <param name="allCategoriesMasterPlugins">Existed data in master plugin configuration table</param>
        public void ValidateAndInsertDefaultPluginData(IEnumerable<IAssetCategoryMetadata> categories,
          Dictionary<string, string> allCategoriesMasterPlugins = null)
        {
            // Default master plugins are saved under the full type name of the user defined
            // plugin, which is what GetMasterPlugin compares against later.
            Type defaultPluginType = typeof(MyDataCreateNewUserDefined);
            try
            {
                if (categories == null)
                {
                    return;
                }

                if (allCategoriesMasterPlugins == null)
                {
                    // The existing mappings are fetched when the caller passes none, as the
                    // recursive retry does.
                    allCategoriesMasterPlugins = _categoryPluginService.GetAllCategoryMasterPlugins(true);
                }

                // If the service returns null, nothing is saved, so categories without a mapping
                // stay unmapped until the next call.
                if (allCategoriesMasterPlugins == null)
                {
                    return;
                }

                // Only categories with no existing key are saved, so a master plugin that is
                // already configured is never overwritten by the default.
                Dictionary<string, string> toSaveAllCategoriesMasterPlugins = categories.
                     Where(c => !allCategoriesMasterPlugins.ContainsKey(c.Identifier)).
                     ToDictionary(f => f.Identifier, f => defaultPluginType.ToString());
                if (toSaveAllCategoriesMasterPlugins.Count > 0)
                {
                    _categoryPluginService.SaveCategoryMasterPlugin(toSaveAllCategoriesMasterPlugins);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                #region For unique data key inserting
                // SQL error 2627 is a unique key violation, which means a row was inserted
                // concurrently. The rows that are still missing are worked out again and the save
                // is retried with them.
                if (ex.Number == 2627)
                {
                    // The retry fetches the existing mappings again, so rows inserted concurrently
                    // are left out of the set it saves. The recursion ends only when that set
                    // turns out empty or the save succeeds.
                    Dictionary<string, string> toResaveAllCategoriesMasterPlugins = categories.
                       Where(c => !allCategoriesMasterPlugins.ContainsKey(c.Identifier)).
                       ToDictionary(f => f.Identifier, f => defaultPluginType.ToString());
                    if (toResaveAllCategoriesMasterPlugins.Count > 0)
                    {
                        ValidateAndInsertDefaultPluginData(categories);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Sets the assetid field in metadata be readonly or editable for metadata manging screen usage
        /// </summary>
        /// <param name="dataMetadata">the category's data metadata</param>
        /// <param name="isReadonly">asset id readonly flag</param>
        public void SetAssetIdReadonlyInMetadata(IDataMetadata dataMetadata, bool isReadonly)
        {
            // The field is looked up by the ref name "assetID". Categories without that field are
            // left unchanged.
            IFieldItem assetIDFieldItem = dataMetadata.GetFieldItem("assetID");
            if (assetIDFieldItem != null)
            {
                (assetIDFieldItem as IMutableFieldItem).SetIsReadOnly(isReadonly);
            }
        }

        /// <summary>
        /// Assign a plugin to a category as master type
        /// </summary>
        /// <param name="categoryIdentifier">Unique id for asset register category</param>
        /// <param name="plugin">plugin instance</param>
        public void AssignMasterPlugin(string categoryIdentifier, ISupportsCreateNew plugin)
        {
            var configuration = new Dictionary<string, ISupportsCreateNew>();
            configuration.Add(categoryIdentifier, plugin);
            AssignMasterPlugins(configuration);
        }

        /// <summary>
        /// Asigin plugins as master to their respective categories
        /// </summary>
        /// <param name="configurations">Configuration that to be used. Where the key is the category identifier and the vale is ISupportsCreateNew instance</param>
        public void AssignMasterPlugins(Dictionary<string, ISupportsCreateNew> configurations)
        {
            // Each plugin is reduced to its full type name, because that string is what gets
            // persisted and compared everywhere else.
            var allCategoriesMasterPlugins = (from f in configurations
                                              select f).ToDictionary(f => f.Key, f => f.Value.GetType().ToString());
            _categoryPluginService.SaveCategoryMasterPlugin(allCategoriesMasterPlugins);

            foreach (var item in allCategoriesMasterPlugins)
            {
                // The metadata flag is refreshed only for categories the register knows about, so
                // identifiers that are unknown are still saved but skip this step.
                if (_assetRegisterService.ContainsAsset(item.Key))
                {
                    var assetCategory = _assetRegisterService.GetAssetCategoryByIdentifier(item.Key);
                    SetAssetIdReadonlyInMetadata(assetCategory.DataMetadata, IsAssetIDReadonly(item.Key));
                }
            }
        }

        /// <summary>
        /// Get all categories master plugin configurations
        /// </summary>
        /// <returns>A dictionary with key is categoryIdentifier and value is plugin instance</returns>
        public Dictionary<string, ISupportsCreateNew> GetAllCategoriesMasterPlugins()
        {
            var allCategoriesMasterPlugins = _categoryPluginService.GetAllCategoryMasterPlugins(false);
            var configuration = (from f in allCategoriesMasterPlugins
                                 select f).ToDictionary(f => f.Key, f =>
            {
                // A stored type name that matches no registered plugin maps to null, so callers
                // must handle null values.
                return SupportCreateNewPlugins.FirstOrDefault(p => p.GetType().ToString() == f.Value);
            });

            return configuration;
        }

        /// <summary>
        /// Get master plugin type of given category
        /// </summary>
        /// <param name="categoryIdentifier">Unique id for asset register category</param>
        /// <returns>plugin type string</returns>
        public string GetMasterPluginType(string categoryIdentifier)
        {
            return _categoryPluginService.GetCategoryMasterPlugin(categoryIdentifier);
        }

        /// <summary>
        /// Get master plugin instance for given category
        /// </summary>
        /// <param name="categoryIdentifier">Unique id for asset register category</param>
        /// <returns>plugin instance</returns>
        public ISupportsCreateNew GetMasterPlugin(string categoryIdentifier)
        {
            var pluginIdentifier = _categoryPluginService.GetCategoryMasterPlugin(categoryIdentifier);

            // This returns null when the category has no mapping or its plugin type is not
            // registered. PerformAdd turns that into a failed response.
            return SupportCreateNewPlugins.FirstOrDefault(p => p.GetType().ToString() == pluginIdentifier);
        }

        /// <summary>
        /// Get all create new plugins
        /// </summary>
        public IEnumerable<ISupportsCreateNew> SupportCreateNewPlugins
        {
            get
            {
                return _pluginManager.Get<ISupportsCreateNew>();
            }
        }

        /// <summary>
        /// Check if a category's master plugin is the user defined plugin
        /// </summary>
        /// <param name="categoryIdentifier">Unique id for asset register category</param>
        /// <returns>return true or false</returns>
        public bool IsUserDefinedMasterPlugin(string categoryIdentifier)
        {
            var userDefinedPluginIdentifier = typeof(MyDataCreateNewUserDefined).ToString();
            var masterPluginIdentifier = _categoryPluginService.GetCategoryMasterPlugin(categoryIdentifier);
            if (!string.IsNullOrWhiteSpace(masterPluginIdentifier) && masterPluginIdentifier == userDefinedPluginIdentifier)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check if a category's master plugin is the auto generated asset id plugin
        /// </summary>
        /// <param name="categoryIdentifier">Unique id for asset register category</param>
        /// <returns>return true or false</returns>
        public bool IsMyDataAssetIDMaster(string categoryIdentifier)
        {
            var myDataPluginIdentifier = typeof(MyDataCreateNew).ToString();
            var masterPluginIdentifier = _categoryPluginService.GetCategoryMasterPlugin(categoryIdentifier);
            if (!string.IsNullOrWhiteSpace(masterPluginIdentifier) && masterPluginIdentifier == myDataPluginIdentifier)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check if a category's assetID pattern has set
        /// </summary>
        /// <param name="categoryIdentifier">Unique id for asset register category</param>
        /// <returns>return true or false</returns>
        public bool IsAssetIDPatterenSet(string categoryIdentifier)
        {
            var assetIDPattern = _patternService.GetPattern(categoryIdentifier);
            if (assetIDPattern != null)
            {
                // A pattern with an empty prefix and an ID length of 0 yields an empty string. In
                // that case the pattern counts as not set even when the flag is on.
                string pattern = assetIDPattern.Prefix + "".PadRight(assetIDPattern.IDLength, assetIDPattern.PaddingChar);
                return (assetIDPattern.IsOnFlag && !string.IsNullOrEmpty(pattern));
            }
            return false;
        }

        /// <summary>
        /// Check if the master plugin iod is Open Spatial
        /// </summary>
        /// <param name="categoryIdentifier"> category ID</param>
        /// <returns>return true or false</returns>
        public bool IsOpenSpatialPlugin(string categoryIdentifier)
        {
            var masterPluginIdentifier = _categoryPluginService.GetCategoryMasterPlugin(categoryIdentifier);
            // This is compared against a fixed type name, so it matches only when that exact type
            // name is stored as the master.
            return !string.IsNullOrWhiteSpace(masterPluginIdentifier)
                && masterPluginIdentifier == "MyData.Plugin.OpenSpatial.SupportCreateNewPlugin";
        }

        /// <summary>
        /// Check if an asset ID column should be ReadOnly
        /// </summary>
        /// <param name="categoryIdentifier">asset category identifier</param>
        /// <returns>return true or false</returns>
        public bool IsAssetIDReadonly(string categoryIdentifier)
        {
            // Any master other than the user defined plugin makes the asset ID read-only, and so
            // does having no mapping at all.
            if (!IsUserDefinedMasterPlugin(categoryIdentifier))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check if the given plugin type is the auto generated master type
        /// </summary>
        /// <param name="pluginType">plugin type string</param>
        /// <returns>return true or false</returns>
        public bool IsSelectedPlugInOfMasterType(string pluginType)
        {
            var masterType = typeof(MyDataCreateNew).ToString();
            if (!string.IsNullOrWhiteSpace(pluginType) && pluginType == masterType)
            {
                return true;
            }
            return false;
        }

        #region All create New work

        /// <summary>
        /// Validate data be successfuly inserted for master plugin and other plugins
        /// </summary>
        /// <param name="data">insert to be insert</param>
        /// <param name="categoryIdentifier"> category ID</param>
        /// <param name="parents">parent asset information</param>
        /// <returns>validation result of a dictionary with key is plugin identifier and value is a list with error messages</returns>
        public Dictionary<string, List<string>> ValidateData(System.Data.DataRow data, string categoryIdentifier
            , IEnumerable<ParentAssetForAdd> parents)
        {
            var results = new Dictionary<string, List<string>>();
            // Each column of the row is copied into a name-to-value dictionary, which is the shape
            // the plugin interface expects.
            var dataItem = data.Table.Columns.Cast<System.Data.DataColumn>().ToDictionary(column => column.ColumnName, column => data[column.ColumnName]);
            foreach (ISupportsCreateNew plugin in SupportCreateNewPlugins)
            {
                // When another plugin owns asset ID creation, the user defined plugin is skipped
                // so that an empty asset ID is not reported as an error.
                if ((plugin.GetType() == typeof(MyDataCreateNewUserDefined)) && IsAssetIDReadonly(categoryIdentifier)
                        && !IsUserDefinedMasterPlugin(categoryIdentifier))
                {
                    continue;
                }

                Dictionary<string, string> result = plugin.ValidateAddData(dataItem, categoryIdentifier, parents);
                foreach (var dataKey in result)
                {
                    // Errors are grouped by key across plugins. For example, two plugins that both
                    // report "AssetID" produce one list holding two messages.
                    if (!results.ContainsKey(dataKey.Key))
                    {
                        results.Add(dataKey.Key, new List<string>());
                    }
                    results[dataKey.Key].Add(dataKey.Value);
                }
            }
            return results;
        }

        /// <summary>
        /// Perform insert for all plugins
        /// </summary>
        /// <param name="data">insert data</param>
        /// <param name="token">shared data among plugins</param>
        /// <param name="categoryIdentifier"> category ID</param>
        /// <param name="parents"> parents information</param>
        /// <returns>a object of that has all result from master and other plugins</returns>
        public AddNewResponse PerformAdd(System.Data.DataRow data, object token, string categoryIdentifier
            , IEnumerable<ParentAssetForAdd> parents)
        {
            var combinedResponse = new AddNewResponse();
            ISupportsCreateNew MasterPlugin = GetMasterPlugin(categoryIdentifier);
            if (MasterPlugin == null)
            {
                // The response names the stored type string, which is null when the category has
                // no mapping.
                var pluginType = GetMasterPluginType(categoryIdentifier);
                var failedMessage = string.Format("not able to load {0} plugin ", pluginType);
                var failRes = new AddResponse(pluginType, AddStage.Add, false, failedMessage, null, null, false);
                combinedResponse.AddResponse(failRes, true);
                return combinedResponse;
            }
            var dataItem = data.Table.Columns.Cast<System.Data.DataColumn>().ToDictionary(column => column.ColumnName, column => data[column.ColumnName]);
            IDataMetadata metadata = _assetRegisterService.GetAssetCategoryByIdentifier(categoryIdentifier).DataMetadata;
            // Internal fields are removed before any plugin sees the data, so no plugin receives
            // them.
            foreach (IFieldItem field in metadata.Fields)
            {
                if (field.IsInternal && dataItem.ContainsKey(field.RefName))
                {
                    dataItem.Remove(field.RefName);
                }
            }
            // The master runs first. If it fails, no other plugin runs and the failure is returned
            // straight away.
            AddResponse result = MasterPlugin.Add(dataItem, token, categoryIdentifier, parents);
            combinedResponse.AddResponse(result, true);
            if (!result.Successful)
            {
                return combinedResponse;
            }
            // An ID generated by the master is written back into the caller's row only when the
            // row has no asset ID. The plugins that follow read the dictionary, not this row.
            if (string.IsNullOrEmpty(data["assetID"].ToString()) || (data["assetID"] == DBNull.Value))
            {
                data["assetID"] = (result.ExternalID == DBNull.Value) ? string.Empty : result.ExternalID;
            }

            foreach (ISupportsCreateNew plugin in SupportCreateNewPlugins)
            {
                // The master is already in the response, so it is skipped here to avoid adding it
                // a second time.
                if (plugin.Equals(MasterPlugin))
                {
                    continue;
                }
                if ((plugin.GetType() == typeof(MyDataCreateNewUserDefined)) && IsAssetIDReadonly(categoryIdentifier)
                        && !IsUserDefinedMasterPlugin(categoryIdentifier))
                {
                    dataItem["assetID"] = string.Empty;
                    combinedResponse.AddResponse(
                        new AddResponse(string.Format("{0}_{1}", "Cysalix myData", plugin.DisplayName), AddStage.Add, true,
                            string.Empty, string.Empty, dataItem, false), false);
                    continue;
                }
                AddResponse res = plugin.Add(dataItem, token, categoryIdentifier, parents);
                combinedResponse.AddResponse(res, false);
                // A failing plugin stops the chain only when it does not allow continuing.
                // Responses gathered so far are returned without the final master summary.
                if (!res.Successful && !plugin.ContinueOnFail)
                {
                    return combinedResponse;
                }
            }
            // The final success entry is added only after every plugin that ran either succeeded
            // or allowed continuing.
            combinedResponse.AddResponse(new Response(MasterPlugin.DisplayName, AddStage.Add, true, null, false), false);
            return combinedResponse;
        }

        /// <summary>
        /// Completed the asset insert.
        /// </summary>
        /// <param name="token">shared data among plugins</param>
        /// <param name="successfulAdd">insert success flag</param>
        public void CompleteAdd(object token, bool successfulAdd)
        {
            // Every registered plugin is notified, including ones skipped during the add, so they
            // can finish or roll back through the shared token.
            foreach (ISupportsCreateNew plugin in SupportCreateNewPlugins)
            {
                plugin.Complete(token, successfulAdd);
            }
        }
        #endregion

        /// <summary>
        /// Create new plugin that keeps or auto generates the asset id
        /// </summary>
        public class MyDataCreateNew : ISupportsCreateNew, IPlugin
        {
            public string DisplayName
            {
                get
                {
                    return "Auto Generated";
                }
            }

            public bool ContinueOnFail
            {
                get
                {
                    return true;
                }
            }

            public Dictionary<string, string> ValidateAddData(Dictionary<string, object> data, string categoryIdentifier,
                IEnumerable<ParentAssetForAdd> parentAssets)
            {
                return new Dictionary<string, string>();
            }

            public AddResponse Add(Dictionary<string, object> data, object token, string categoryIdentifier,
                IEnumerable<ParentAssetForAdd> parentAssets)
            {
                // An empty value or DBNull becomes an empty string, which signals that no ID was
                // generated. A missing "assetID" key throws here.
                if (string.IsNullOrEmpty(data["assetID"].ToString()) || (data["assetID"] == DBNull.Value))
                {
                    data["assetID"] = string.Empty;
                }
                return new AddResponse(string.Format("{0}_{1}", "Cysalix myData", DisplayName), AddStage.Add, true,
                    string.Empty, data["assetID"], data, false);
            }

            public void Complete(object token, bool successful)
            {
            }
        }

        /// <summary>
        /// Create new plugin where the user enters the asset id
        /// </summary>
        public class MyDataCreateNewUserDefined : ISupportsCreateNew, IPlugin
        {
            public string DisplayName
            {
                get
                {
                    return "User Defined";
                }
            }

            public bool ContinueOnFail
            {
                get
                {
                    return true;
                }
            }

            private Dictionary<string, string> Validate(Dictionary<string, object> data,
                IEnumerable<ParentAssetForAdd> parentAssets = null)
            {
                var errors = new Dictionary<string, string>();
                if (data.ContainsKey("assetID"))
                {
                    // DBNull and a blank string are told apart so the message can say missing
                    // versus invalid. When the key is absent there is no error at all.
                    if (data["assetID"] == DBNull.Value)
                    {
                        errors.Add("AssetID", "Asset ID is missing");
                    }
                    else
                    {
                        // The direct cast assumes any non-null asset ID is a string, so any other
                        // type throws.
                        string assetId = (string)data["assetID"];
                        if (string.IsNullOrWhiteSpace(assetId))
                        {
                            errors.Add("AssetID", "Invalid asset ID");
                        }
                    }
                }
                return errors;
            }

            public Dictionary<string, string> ValidateAddData(Dictionary<string, object> data, string categoryIdentifier,
                IEnumerable<ParentAssetForAdd> parentAssets)
            {
                return Validate(data);
            }

            public AddResponse Add(Dictionary<string, object> data, object token, string categoryIdentifier,
                IEnumerable<ParentAssetForAdd> parentAssets)
            {
                Dictionary<string, string> errors = Validate(data);
                if (errors.Count == 0)
                {
                    return new AddResponse(string.Format("{0}_{1}", "Cysalix myData", DisplayName), AddStage.Add, true,
                        string.Empty, data["assetID"], data, false);
                }
                // Validate adds errors only under "AssetID", so whenever there are errors that key
                // is present.
                string errorMessage = errors["AssetID"];
                var failRes = new AddResponse(DisplayName, AddStage.Add, false, errorMessage, "", data, false);
                return failRes;
            }

            public void Complete(object token, bool successful)
            {
            }
        }
    }
}
