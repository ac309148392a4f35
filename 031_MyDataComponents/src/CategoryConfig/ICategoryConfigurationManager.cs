using System.Collections.Generic;
using Cysalix.Controls;

namespace MyData.Components.CategoryConfig
{
    /// <summary>
    /// Reads and writes per-category configuration held in the MyData_Map table.
    /// </summary>
    public interface ICategoryConfigurationManager
    {
        /// <summary>
        /// Returns all valid Configurations available in the MyData_Map table.
        /// </summary>
        /// <returns>CategoryConfigurationDetails[]</returns>
        CategoryConfigurationDetails[] GetAllCategoriesConfigurations();

        /// <summary>
        /// Returns a valid configuration available in the MyData_Map table.
        /// </summary>
        /// <param name="categoryIdentifier">AssetCategoryName</param>
        /// <returns>CategoryConfigurationDetails[]</returns>
        /// <exception cref="KeyNotFoundException"/>
        CategoryConfigurationDetails GetCategoryConfiguration(string categoryIdentifier);

        /// <summary>
        /// Saves the configuration provided in the MyData_Map table.
        /// </summary>
        /// <param name="configuration">CategoryConfigurationDetails</param>
        /// <returns>bool</returns>
        bool SaveConfiguration(CategoryConfigurationDetails configuration);

        /// <summary>
        /// Saves all the configurations provided in the MyData_Map table.
        /// </summary>
        /// <param name="configurations">CategoryConfigurationDetails[]</param>
        /// <returns>bool</returns>
        bool SaveConfigurations(CategoryConfigurationDetails[] configurations);

    }
}
