using MyData.Components.SummaryFieldConfig.SummaryFieldConfigControl.Model;

namespace MyData.Components.SummaryFieldConfig.SummaryFieldConfigControl.Manager
{
    /// <summary>
    /// Loads, edits and saves summary field configurations for one category at a time.
    /// </summary>
    public interface ISummaryFieldConfigManager
    {
        /// <summary>
        /// Loads the summary field configurations.
        /// </summary>
        /// <param name="categoryIdentifier">The category identifier.</param>
        void LoadSummaryFieldConfigurations(string categoryIdentifier);

        /// <summary>
        /// Creates the new summary field configuration.
        /// </summary>
        /// <returns></returns>
        ISummaryFieldConfiguration CreateNewSummaryFieldConfiguration();

        /// <summary>
        /// Gets the summary field configuration.
        /// </summary>
        /// <returns></returns>
        ISummaryFieldConfiguration[] GetSummaryFieldConfiguration();
        
        /// <summary>
        /// Saves the summary field configuration.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <returns></returns>
        bool SaveSummaryFieldConfiguration(ISummaryFieldConfiguration configuration);

        /// <summary>
        /// Saves all summary field configurations.
        /// </summary>
        /// <param name="configurations">The configurations.</param>
        /// <returns></returns>
        bool SaveAllSummaryFieldConfigurations(ISummaryFieldConfiguration[] configurations);

        /// <summary>
        /// Removes the summary field configuration.
        /// </summary>
        /// <param name="strFieldGuid">The STR field unique identifier.</param>
        void RemoveSummaryFieldConfiguration(string strFieldGuid);
    }
}
