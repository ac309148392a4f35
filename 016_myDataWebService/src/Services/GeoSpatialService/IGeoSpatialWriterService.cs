/*
 * Declares writers that store a GeoPointContract with a username for an asset, a customer request
 * or a work item; only the asset form takes a category identifier.
 */
using myDataWebService.Data.Parameter_ReturnValueContracts;

namespace myDataWebService.Services.GeoSpatialService
{
    public interface IGeoSpatialWriterService
    {
        void InsertAssetSpatialPointData(string username, string categoryIdentifier, int internalId, GeoPointContract geoPoint);

        void InsertCustomerRequestSpatialPointData(string username, int internalId, GeoPointContract geoPoint);

        void InsertWorkItemSpatialPointData(string username, int internalId, GeoPointContract geoPoint);
    }
}
