using System.Collections.Generic;

namespace MyData.Components.Services
{
    /// <summary>
    /// Records which master plugin each asset category uses, keyed by category identifier.
    /// </summary>
    public interface ICategoryPluginService
    {
        /// <summary>
        /// Stores category master plugin information
        /// </summary>
        /// <param name="details"></param>
        /// <returns></returns>
        bool SaveCategoryMasterPlugin(Dictionary<string, string> details);

        /// <summary>
        /// Retrieves category master plugin information
        /// </summary>
        /// <param name="categoryIdentifier"></param>
        /// <returns></returns>
        string GetCategoryMasterPlugin(string categoryIdentifier);

        /// <summary>
        /// REtrieves collection of all category master plugin
        /// </summary>
        /// <param name="forceReload"></param>
        /// <returns></returns>
        Dictionary<string, string> GetAllCategoryMasterPlugins(bool forceReload = false);
    }
}
