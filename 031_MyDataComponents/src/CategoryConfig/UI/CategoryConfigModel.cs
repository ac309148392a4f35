/*
 * Flattens a category configuration and its create-new plugin into one bindable row. The
 * constructor copies the configuration values once, while PluginDisplayName reads the plugin each
 * time it is asked.
 */
using System.ComponentModel;
using MyData.SupportedPlugin.CreateNew;

namespace MyData.Components.CategoryConfig.UI
{
    public class CategoryConfigModel
    {
        private string _pluginDisplayName;

        /// <summary>
        /// The configuration must not be null; plugin may be null, which only PluginDisplayName has
        /// to handle.
        /// </summary>
        public CategoryConfigModel(CategoryConfigurationDetails configuration, ISupportsCreateNew plugin)
        {
            CategoryIdentifier = configuration.CategoryIdentifier;
            CategoryDisplayName = configuration.CategoryDisplayName;
            AllowCreate = configuration.AllowCreate;
            AllowUpdate = configuration.AllowUpdate;
            AllowDeleteOrDispose = configuration.AllowDeleteOrDispose;
            // Data exchange counts as allowed only when both import and export are allowed.
            AllowDataExchange = configuration.AllowDataExchangeImport & configuration.AllowDataExchangeExport;

            MasterPlugin = plugin;
            WebserviceCategoryMode = configuration.WebserviceCategoryMode;
        }

        public string CategoryIdentifier { get; set; }

        public string CategoryDisplayName { get; set; }

        public bool AllowCreate { get; set; }

        public bool AllowUpdate { get; set; }

        public bool AllowDeleteOrDispose { get; set; }

        public bool AllowDataExchange { get; set; }

        public ISupportsCreateNew MasterPlugin { get; set; }

        public Services.WebserviceCategoryMode WebserviceCategoryMode { get; set; }

        public string PluginDisplayName
        {
            // While a plugin is present, each read replaces the stored name with the plugin's
            // DisplayName. A name assigned through the setter is therefore returned only while
            // MasterPlugin is null.
            get
            {
                if (MasterPlugin != null)
                {
                    _pluginDisplayName = MasterPlugin.DisplayName;
                }
                return _pluginDisplayName;
            }
            set
            {
                _pluginDisplayName = value;
            }
        }
    }
}
