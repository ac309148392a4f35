using System.Collections.Generic;
using System.Linq;
using log4net;
using MapInfo.Data;

namespace MyData.GIS.MapXtreme
{
    /// <summary>
    /// Finds the features of assets in the MapInfo table their category is mapped to, by the
    /// table's asset ID column, through MI ADO.
    /// </summary>
    public class MapInfoDatabase
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(MapInfoDatabase));

        public IResultSetFeatureCollection SelectAsset(AssetCategoryMapInfoTable mapping, string assetID)
        {
            return SelectMultipleAssets(mapping, new List<string> { assetID });
        }

        /// <summary>
        /// The features whose asset ID is one of assetIDs; the IDs are passed as parameters.
        /// </summary>
        public IResultSetFeatureCollection SelectMultipleAssets(AssetCategoryMapInfoTable mapping, List<string> assetIDs)
        {
            string sql = string.Format("Select * From {0} Where {1} In ({2})", mapping.MapInfoTable, mapping.MapInfoAssetID,
                string.Join(", ", assetIDs.Select((id, i) => "@id" + i)));
            logger.Debug("Selecting assets: " + sql);
            using (MIConnection connection = new MIConnection())
            {
                connection.Open();
                using (MICommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    for (int i = 0; i < assetIDs.Count; i++)
                    {
                        command.Parameters.Add("@id" + i, MIDbType.String).Value = assetIDs[i];
                    }
                    return command.ExecuteFeatureCollection();
                }
            }
        }
    }
}
