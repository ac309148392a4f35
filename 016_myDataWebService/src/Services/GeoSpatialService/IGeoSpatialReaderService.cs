/*
 * Declares geometry lookups in two families, asset and SMP, each taking either a batch of
 * projection contracts or one identifier and type.
 */
using myDataWebService.Data.AssetRegisterContracts;

namespace myDataWebService.Services.GeoSpatialService
{
    public interface IGeoSpatialReaderService
    {
        GeoProjectionContract[] GetAssetGeometryData(GeoProjectionContract[] geoProjectionContracts);

        GeoProjectionContract GetAssetGeometryDataByIdentifier(string identifier, string type);

        GeoProjectionContract[] GetSMPGeometryData(GeoProjectionContract[] geoProjectionContracts);

        /// <summary>
        /// Takes a status string besides identifier and type, which the asset lookup does not.
        /// </summary>
        GeoProjectionContract GetSMPGeometryDataByIdentifier(string identifier, string type, string status);
    }
}
