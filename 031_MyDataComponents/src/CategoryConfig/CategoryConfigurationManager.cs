/*
 * Joins stored category configurations with the asset register's category list and its display
 * names. Construction loads all categories once and saves a default configuration for each
 * category that has none. Later reads then find a stored configuration for every category known at
 * that time. Reads match stored configurations against the cached category array, and saves pass
 * straight to the configuration service.
 */
using log4net;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Components.CategoryConfig
{
    public class CategoryConfigurationManager : ICategoryConfigurationManager
    {
        private readonly ICategoryConfigurationService _categoryConfigurationService;

        private readonly IAssetCategoryMetadata[] _allCategories;
        private static readonly ILog logger = LogManager.GetLogger(typeof(CategoryConfigurationManager));

        public CategoryConfigurationManager(IAssetRegisterService registerService, ICategoryConfigurationService categoryConfigurationService)
        {
            _categoryConfigurationService = categoryConfigurationService;

            // Categories are cached here, so categories added to the register later are not seen
            // by this instance.
            _allCategories = registerService.GetAllAssetCategories().ToArray();

            var availableConfigurations = categoryConfigurationService.GetAllConfigurations(forceReload: false);

            // With categories A, B and C and only B stored, this yields new default configurations
            // for A and C, with all permissions true.
            var categoriesConfiguraitons = _allCategories
                .Where(c => !availableConfigurations.Any(av => av.CategoryIdentifier == c.Identifier))
                .Select(c => new CategoryConfiguration() { CategoryIdentifier = c.Identifier })
                .ToArray();

            // The save is skipped when no category is missing a configuration.
            if (categoriesConfiguraitons.Any())
            {
                _categoryConfigurationService.SaveConfigurations(categoriesConfiguraitons);
            }
        }

        public CategoryConfigurationDetails[] GetAllCategoriesConfigurations()
        {
            var result = new List<CategoryConfigurationDetails>();
            var dbConfigurations = _categoryConfigurationService.GetAllConfigurations(forceReload: false);

            if (dbConfigurations != null && dbConfigurations.Any())
            {
                foreach (var configuration in dbConfigurations)
                {
                    // Stored configurations whose category is not in the cached list are left out
                    // of the result rather than reported.
                    var category = _allCategories.FirstOrDefault(c => c.Identifier == configuration.CategoryIdentifier);

                    if (category != null)
                    {
                        var details = new CategoryConfigurationDetails(configuration, category.UIMetadata.DisplayName);

                        result.Add(details);
                    }
                }
            }

            return result.ToArray();
        }

        public CategoryConfigurationDetails GetCategoryConfiguration(string categoryIdentifier)
        {
            var configuration = _categoryConfigurationService.GetConfiguration(categoryIdentifier);

            // The match uses the identifier on the returned configuration. If the service returns
            // null, reading CategoryIdentifier throws NullReferenceException before the check
            // below.
            var category = _allCategories.FirstOrDefault(c => c.Identifier == configuration.CategoryIdentifier);

            // An unknown category is logged and then raised as an ArgumentException that names the
            // parameter.
            if (category == null)
            {
                var message = $"Not able to find configurations for category identifier: '{categoryIdentifier}'";
                logger.Error(message);
                throw new ArgumentException(message, nameof(categoryIdentifier));
            }

            var details = new CategoryConfigurationDetails(configuration, category.UIMetadata.DisplayName);

            return details;
        }

        public bool SaveConfiguration(CategoryConfigurationDetails configuration)
        {
            // The result is whatever the service reports, and no local checks are made.
            return _categoryConfigurationService.SaveConfiguration(configuration);
        }

        public bool SaveConfigurations(CategoryConfigurationDetails[] configurations)
        {
            return _categoryConfigurationService.SaveConfigurations(configurations);
        }
    }
}
