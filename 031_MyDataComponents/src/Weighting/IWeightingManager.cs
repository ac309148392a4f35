using System.Collections.Generic;
using System.Data.Common;
using MyData.Metadata;
using MyData.Components.Weighting.Data;

namespace MyData.Components.Weighting
{
    /// <summary>
    /// Manager used by database and xmlform to handle weightings
    /// </summary>
    public interface IWeightingManager
    {
        /// <summary>
        /// Discards cached weightings and reloads them from the database.
        /// </summary>
        void Reload(DbConnection connection = null);

        /// <summary>
        /// Launch the edit weightings GUI
        /// </summary>
        /// <param name="metadata">Data metadata whose weightings are to be displayed</param>
        /// <param name="parentWindow">Parent window for the Xml calculations GUI</param>
        /// <returns>True if OK button pressed</returns>
        bool EditWeightings(IDataMetadata metadata, System.Windows.Forms.IWin32Window parentWindow);

        /// <summary>
        /// Determines whether the database weightings are up to date
        /// </summary>
        bool IsDbUpdateToDate(IDataMetadata metadata);

        /// <summary>
        /// Update the database rules so that the database reflects the metadata
        /// </summary>
        void UpdateDbRules(IDataMetadata metadata);

        /// <summary>
        /// Deletes redundant database rules.
        /// </summary>
        void DeleteRedundantRules(IDataMetadata metadata, IEnumerable<string> formNames);

        /// <summary>
        /// Persists pending weighting edits.
        /// </summary>
        void SaveChanges();

        /// <summary>
        /// Discards pending weighting edits.
        /// </summary>
        void RevertChanges();

        /// <summary>
        /// Returns the weight of each given parameter for one form result, keyed by parameter
        /// reference.
        /// </summary>
        Dictionary<string, double> GetParameterWeights(string formName, string resultRef, IEnumerable<string> parameterRefs);

        /// <summary>
        /// Gets the rows that match the given form and results names
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="resultRef"></param>
        /// <param name="parameterRefs"></param>
        IEnumerable<WeightingDataSet.ParameterWeightsRow> GetParameterWeightRows(string formName, string resultRef, IEnumerable<string> parameterRefs);
    }
}
