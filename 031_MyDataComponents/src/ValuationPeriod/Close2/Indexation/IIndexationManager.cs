using System.Data.Common;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Components.ValuationPeriod.Close2.Indexation
{
    /// <summary>
    /// Indexation mananger allows user to supply indexation rates to apply during the revaluation adjustment phase.
    /// </summary>
    public interface IIndexationManager
    {
        /// <summary>
        /// Loads the indexation table of the given financial year from the back end system.
        /// </summary>
        /// <param name="financialYear">Financial year</param>
        /// <param name="connection">Database connection.</param>
        void LoadIndexationTable(int financialYear, DbConnection connection = null);

        /// <summary>
        /// Gets the indexation percentage for a composite asset component.
        /// </summary>
        /// <param name="financialYear">Financial year</param>
        /// <param name="assetCategoryMetadata">Asset category</param>
        /// <param name="component">Asset component</param>
        /// <param name="connection">Database connection.</param>
        /// <returns>Indexation percentage of the given asset component during the given financial year.</returns>
        double GetIndexationPercentage(int financialYear, IAssetCategoryMetadata assetCategoryMetadata, ValuationComponentDescriptor component, DbConnection connection = null);
    }
}
