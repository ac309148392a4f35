/*
 * Looks up the geometry type and spatial reference ID registered for a GIS view by querying
 * geometry_columns rows through XPO. Asset lookups take the view and table names from the metadata
 * wrapper for the identifier, while SMP lookups build them from the identifier and status. A
 * single lookup returns a contract that copies the first matching row's type and srid, or null
 * when no row matches. The batch methods run the single lookup once per input and keep the input
 * order.
 */
using System;
using System.Linq;
using log4net;
using myDataWebService.Data.AssetRegisterContracts;
using myDataWebService.Engine.SelviLia;

namespace myDataWebService.Services.GeoSpatialService
{
    using DevExpress.Data.Filtering;
    using DevExpress.Xpo;
    using MyData.Components.CategorySpatial.XPO;

    public class GeoSpatialReaderService : IGeoSpatialReaderService
    {
        /// <summary>
        /// Supplies the GIS view and table names for asset identifiers.
        /// </summary>
        private readonly IMetadataService _metadataService;
        private static readonly ILog Log = LogManager.GetLogger(typeof(GeoSpatialReaderService));

        public GeoSpatialReaderService(IMetadataService metadataService)
        {
            if (metadataService == null)
            {
                throw new ArgumentNullException("metadataService");
            }

            _metadataService = metadataService;
        }

        public GeoProjectionContract[] GetAssetGeometryData(GeoProjectionContract[] geoProjectionContracts)
        {
            try
            {
                // ToArray runs inside the try, so an exception from any element is logged and the
                // whole result becomes null. Such exceptions include an empty identifier or type,
                // or a null input array. Elements with no matching row appear as null entries
                // instead.
                return geoProjectionContracts.Select(geoProjectionContract => GetAssetGeometryDataByIdentifier(geoProjectionContract.Identifier, geoProjectionContract.GeometryType)).ToArray();
            }
            catch (Exception e)
            {
                Log.Fatal("Unhandled exception", e);
                return null;
            }
        }

        public GeoProjectionContract GetAssetGeometryDataByIdentifier(string identifier, string type)
        {
            if (String.IsNullOrEmpty(identifier))
            {
                throw new ArgumentNullException("identifier");
            }

            if (String.IsNullOrEmpty(type))
            {
                throw new ArgumentNullException("type");
            }

            // The unit of work is used only for reading and is disposed once the contract is
            // built.
            using (var unitOfWork = new UnitOfWork())
            {
                var metadataWrapper = _metadataService.GetWrapper(identifier);
                var assetViewName = metadataWrapper.GisViewTableName;
                var assetTableName = metadataWrapper.GisTableName;
                
                // Matches on the view name, not the table name; the table name is only copied into
                // the result.
                var queryCriteria = CriteriaOperator.Parse("f_.table_name = ? AND geometry_type = ?", assetViewName, type);
                var xpCollection = new XPCollection<geometry_columns>(unitOfWork, queryCriteria); 
                // Only the first matching row is used when several match.
                geometry_columns geometryColumns = xpCollection.FirstOrDefault();
                var geoProjectionContract = (geometryColumns != null) ? new GeoProjectionContract
                                                                            {
                                                                                GeometryType = geometryColumns.geometry_type,
                                                                                Identifier = identifier,
                                                                                Projection = geometryColumns.srid,
                                                                                GisTableName = assetTableName,
                                                                                GisViewTableName = assetViewName
                                                                            } : null;
                return geoProjectionContract;
            }
        }

        public GeoProjectionContract[] GetSMPGeometryData(GeoProjectionContract[] geoProjectionContracts)
        {
            try
            {
                // Follows the same rules as GetAssetGeometryData, with each input's Status also
                // passed to the lookup.
                return geoProjectionContracts.Select(geoProjectionContract => GetSMPGeometryDataByIdentifier(geoProjectionContract.Identifier, geoProjectionContract.GeometryType, geoProjectionContract.Status)).ToArray();
            }
            catch (Exception e)
            {
                Log.Fatal("Unhandled exception", e);
                return null;
            }
        }

        /// <summary>
        /// status is not checked: a null or empty status adds nothing, so identifier "X" gives view
        /// X__GISV.
        /// </summary>
        public GeoProjectionContract GetSMPGeometryDataByIdentifier(string identifier, string type, string status)
        {
            if (String.IsNullOrEmpty(identifier))
            {
                throw new ArgumentNullException("identifier");
            }

            if (String.IsNullOrEmpty(type))
            {
                throw new ArgumentNullException("type");
            }

            using (var unitOfWork = new UnitOfWork())
            {
                // For identifier "Workitem" and status "Outstanding" this gives view
                // Workitem_Outstanding_GISV and table Workitem_GIS.
                var smpViewName = identifier + "_" + status + "_GISV";
                var smpTableName = identifier + "_GIS";

                var queryCriteria = CriteriaOperator.Parse("f_.table_name =? AND geometry_type = ?", smpViewName, type);
                var xpCollection = new XPCollection<geometry_columns>(unitOfWork, queryCriteria);
                geometry_columns geometryColumns = xpCollection.FirstOrDefault();
                var geoProjectionContract = (geometryColumns != null) ? new GeoProjectionContract
                                                                            {
                                                                                GeometryType = geometryColumns.geometry_type,
                                                                                Identifier = identifier,
                                                                                Projection = geometryColumns.srid,
                                                                                GisTableName = smpTableName,
                                                                                GisViewTableName = smpViewName,
                                                                                Status = status
                                                                            } : null;
                return geoProjectionContract;
            }
        }
    }
}
