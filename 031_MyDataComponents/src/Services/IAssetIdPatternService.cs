using System.Collections.Generic;

namespace MyData.Components.Services
{
    /// <summary>
    /// Holds per-category asset ID patterns and the on or off flag controlling their use.
    /// </summary>
    public interface IAssetIDPatternService
    {
        /// <summary>
        /// Get the pattern based on category identifier
        /// </summary>
        /// <param name="categoryIdentifier"></param>
        /// <returns></returns>
        AssetIDPattern GetPattern(string categoryIdentifier);

        /// <summary>
        /// Saves all given patterns together; call Load afterwards if the cache must reflect the
        /// database.
        /// </summary>
        void SaveChanges(AssetIDPattern[] patterns);

        /// <summary>
        /// Reloads patterns and flags from the database, replacing the cached state.
        /// </summary>
        void Load();

        /// <summary>
        /// Maps each category identifier to whether its ID pattern flag is on.
        /// </summary>
        Dictionary<string, bool> GetAllCategoryFlags();

        /// <summary>
        /// Returns whether ID patterns are enforced for the given category.
        /// </summary>
        bool IDFlagIsOn(string categoryIdentifier);
    }
}
