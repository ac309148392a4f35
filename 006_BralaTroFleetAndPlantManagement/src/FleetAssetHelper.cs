/*
 * Loads one fleet record by its uniqueID from the table described by the metadata and wraps it as
 * a FleetAsset, returning null when no row matches.
 */
using System.Data;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Data;
using MyData.FleetAndPlantManagement.Modules;

namespace MyData.FleetAndPlantManagement
{
    public class FleetAssetHelper
    {
        public static FleetAsset GetFleetAsset(IAssetCategoryMetadata metadata, int uniqueID, IDatabaseService databaseService)
        {
            var repository = new DatabaseRepository(metadata.DataMetadata, databaseService);
            // The filter is built as text from the integer; for example, uniqueID 42 gives
            // "uniqueID = 42". If several rows come back, only the first is used.
            var dataTable = repository.GetRows(new WherePackage(string.Format("{0} = {1}", "uniqueID", uniqueID)), null);
            var dataRow = dataTable.AsEnumerable().FirstOrDefault();
            if (dataRow == null) return null;

            return new FleetAsset(dataRow);
        }
    }
}
