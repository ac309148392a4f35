/*
 * Looks up assets for the GIS layer through the asset register. Each lookup first resolves the
 * category's metadata through the asset register service. It then runs a parameterised query on
 * that category's table through a DatabaseRepository built from the metadata and the database
 * service. FindAsset reduces the first matching row to a fixed set of string fields. GetAssetData
 * returns the raw table instead.
 */
using System;
using System.Collections.Generic;
using MyData.GIS;
using MyData.Components.Services;
using MyData.Util;
using System.Data;
using MyData.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using Cysalix.Data.Database;

namespace MyData.Components.GIS
{
    /// <summary>
    /// Represents a facade for a search that occures using the query sets specified in the asset register.
    /// </summary>
    public class AssetRegisterGisFacade : IAssetRegisterGisFacade
    {
        private static readonly log4net.ILog Logger =
    log4net.LogManager.GetLogger(typeof(AssetRegisterGisFacade));

        // Asset Register element of the IOC Framework
        private readonly IAssetRegisterService _assetRegisterService;
        /// <summary>
        /// Passed to each DatabaseRepository created per lookup.
        /// </summary>
        private readonly IDatabaseService _databaseService;

        // AssetRegisterController now passed into GIS constructor as a paramater
        public AssetRegisterGisFacade(IAssetRegisterService assetRegisterService, IDatabaseService objectFactory)
        {
            _databaseService = objectFactory;
            _assetRegisterService = assetRegisterService;
        }

        public string GetAssetCategoryLabel(String assetCategoryName)
        {
            IAssetCategoryMetadata categoryMetaData = _assetRegisterService.GetAssetCategoryByIdentifier(assetCategoryName);

            // Exceptions from the category lookup reach the caller here, whereas FindAsset and
            // GetAssetData log them and carry on.
            return categoryMetaData.UIMetadata.DisplayName;
        }


        public Dictionary<string, string> FindAsset(string assetCategoryName, string assetvalue)
        {
            // An empty dictionary is the result whenever the category or the asset cannot be found
            // or the query fails.
            Dictionary<string, string> sResults = new Dictionary<string, string>();

            IAssetCategoryMetadata categoryMetaData = null;

            try
            {
                categoryMetaData = _assetRegisterService.GetAssetCategoryByIdentifier(assetCategoryName);
            }
            catch (KeyNotFoundException e)
            {
                Logger.Info("Unable to find asset category: " + assetCategoryName, e);
            }
            catch (Exception e)
            {
                Logger.Info("Unable to find asset category: " + e);
            }

            if (categoryMetaData == null)
                return sResults;

            DatabaseRepository sDr = new DatabaseRepository(categoryMetaData.DataMetadata, _databaseService);
            // The asset id is bound as parameter @p1 rather than written into the SQL text.
            string sqlWhere = string.Format(@"{0} = @p1", "assetID");

            var sParams = new Dictionary<string, object>
                              {
                                  { "@p1",  assetvalue  }
                              };

            var oWp = new WherePackage(sqlWhere, sParams);

            try
            {

                // Only the first row is read when several rows share the asset id.
                DataTable oDt = sDr.GetRows(oWp);

                if (oDt.Rows.Count > 0)
                {
                    // A fresh dictionary is built here; its first entry echoes the requested
                    // category name under the key "assetClass".
                    sResults = new Dictionary<string, string> { { "assetClass", assetCategoryName } };


                    // Each field falls back to "" when its column holds DBNull. The column names
                    // are read directly, so the category's table must contain all seven of them.
                    if (!(oDt.Rows[0]["assetName"] is DBNull))
                    {
                        sResults.Add("assetName", (string)oDt.Rows[0]["assetName"]);
                    }
                    else
                        sResults.Add("assetName", "");


                    if (!(oDt.Rows[0]["assetID"] is DBNull))
                    {
                        sResults.Add("assetID", (string)oDt.Rows[0]["assetID"]);
                    }
                    else
                        sResults.Add("assetID", "");

                    if (!(oDt.Rows[0]["uniqueID"] is DBNull))
                    {
                        // uniqueID goes through ToString rather than a cast, so a column of a type
                        // other than string still reads.
                        sResults.Add("uniqueID", oDt.Rows[0]["uniqueID"].ToString());
                    }
                    else
                        sResults.Add("uniqueID", "");

                    if (!(oDt.Rows[0]["segmentID"] is DBNull))
                    {
                        sResults.Add("segmentID", (string)oDt.Rows[0]["segmentID"]);
                    }
                    else
                        sResults.Add("segmentID", "");


                    if (!(oDt.Rows[0]["suburb"] is DBNull))
                    {
                        sResults.Add("suburb", (string)oDt.Rows[0]["suburb"]);
                    }
                    else
                        sResults.Add("suburb", "");

                    if (!(oDt.Rows[0]["locality"] is DBNull))
                    {
                        sResults.Add("locality", (string)oDt.Rows[0]["locality"]);
                    }
                    else
                        sResults.Add("locality", "");

                    if (!(oDt.Rows[0]["zone"] is DBNull))
                    {
                        sResults.Add("zone", (string)oDt.Rows[0]["zone"]);
                    }
                    else
                        sResults.Add("zone", "");


                    return sResults;
                }
            }
            catch (Exception e)
            {
                // A failing query is logged with its where package, and the empty dictionary is
                // returned.
                Logger.Info("Unable to get rows for wherepackage: " + oWp, e);
                return sResults;
            }



            // Reached when the query returns no rows.
            return sResults;


        }

        // This extension has been build to facilitate high speed rendering for all asset category to GIS Group (AssetCategoryIdentifier to Layer Mapping)


        /// <summary>
        /// Retrieves asset data by category and id.
        /// </summary>
        /// <param name="assetCategoryName"></param>
        /// <param name="assetvalue"></param>
        /// <returns></returns>
        public DataTable GetAssetData(string assetCategoryName, string assetvalue = null)
        {
            IAssetCategoryMetadata categoryMetaData = null;

            try
            {
                categoryMetaData = _assetRegisterService.GetAssetCategoryByIdentifier(assetCategoryName);
            }
            catch (KeyNotFoundException e)
            {
                Logger.Info("Unable to find asset category: " + assetCategoryName, e);
            }
            catch (Exception e)
            {
                Logger.Info("Unable to find asset category: " + e);
            }

            if (categoryMetaData == null)
                return null;

            DatabaseRepository sDr = new DatabaseRepository(categoryMetaData.DataMetadata, _databaseService);
            
            string sqlWhere;
            Dictionary<string, object> sParams;

            // With an asset id, only that asset's rows are selected.
            if (assetvalue != null)
            {
                sqlWhere = string.Format(@"{0} = @p1", "assetID");
                sParams = new Dictionary<string, object> { { "@p1", assetvalue } };
            }
            else
            {
                // Without an asset id, the clause becomes "1 = @p1" with @p1 bound to 1. This
                // holds for every row, so the whole table comes back.
                sqlWhere = string.Format(@"{0} = @p1", 1);
                sParams = new Dictionary<string, object> { { "@p1", 1 } };
            }


            var oWp = new WherePackage(sqlWhere, sParams);


            return sDr.GetRows(oWp);


        }

    }
}
