/*
 * Extends a category configuration with a display name for showing in a UI. One constructor copies
 * every permission flag and the webservice mode from a source configuration. The parameterless
 * constructor keeps the base defaults, with all permission flags true.
 */
using MyData.Components.Services;

namespace MyData.Components.CategoryConfig
{
    public class CategoryConfigurationDetails : CategoryConfiguration
    {
        public string CategoryDisplayName { get; set; }

        public CategoryConfigurationDetails(CategoryConfiguration configuration, string displayName)
        {
            CategoryIdentifier = configuration.CategoryIdentifier;
            AllowCreate = configuration.AllowCreate;
            AllowUpdate = configuration.AllowUpdate;
            AllowDeleteOrDispose = configuration.AllowDeleteOrDispose;
            AllowDataExchangeImport = configuration.AllowDataExchangeImport;
            AllowDataExchangeExport = configuration.AllowDataExchangeExport;
            CategoryDisplayName = displayName;
            WebserviceCategoryMode = configuration.WebserviceCategoryMode;
        }

        public CategoryConfigurationDetails() : base()
        { }
    }
}
