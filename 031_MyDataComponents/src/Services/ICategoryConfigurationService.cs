namespace MyData.Components.Services
{
    /// <summary>
    /// Reads and writes per-category configuration; results include defaults for categories without
    /// stored configuration.
    /// </summary>
    public interface ICategoryConfigurationService
    {
        /// <summary>
        /// Retrieves an asset category configuration by category identifier.
        /// </summary>
        /// <param name="categoryIdentifier"></param>
        /// <returns></returns>
        CategoryConfiguration GetConfiguration(string categoryIdentifier);

        /// <summary>
        /// Returns collection of all configurations within configuration database along
        /// with all the default category configurations.
        /// </summary>
        /// <param name="forceReload"></param>
        /// <returns></returns>
        CategoryConfiguration[] GetAllConfigurations(bool forceReload = false);

        /// <summary>
        /// Saves or creates respective configuration into database.
        /// </summary>
        /// <param name="configuration"></param>
        /// <returns></returns>
        bool SaveConfiguration(CategoryConfiguration configuration);

        /// <summary>
        /// Saves or creates respective configurations into database.
        /// </summary>
        /// <param name="configuration"></param>
        /// <returns></returns>
        bool SaveConfigurations(CategoryConfiguration[] configuration);
    }
}
