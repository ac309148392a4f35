/*
 * Stores point geometry for assets, customer requests and work items after resolving which spatial
 * reference ID each one belongs to. Every insert checks its arguments and finds the srid through
 * the reader service. It then confirms the srid exists in spatial_ref_sys and writes it into the
 * point before handing the point to the database writer. Customer requests and work items are
 * first looked up by their integer ID to get their Oid as a string, which the writer receives in
 * place of the ID. Asset inserts pass the category identifier and internal ID directly.
 */
using System;
using System.Linq;
using log4net;
using myDataWebService.Data.Parameter_ReturnValueContracts;
using myDataWebService.Engine;

namespace myDataWebService.Services.GeoSpatialService
{
    public class GeoSpatialWriterService : IGeoSpatialWriterService
    {
        private readonly IDatabaseWriter _databaseWriter;
        private readonly IGeoSpatialReaderService _geoSpatialReaderService;
        private static readonly ILog Log = LogManager.GetLogger(typeof(GeoSpatialWriterService));

        public GeoSpatialWriterService(IDatabaseWriter databaseWriter, IGeoSpatialReaderService geoSpatialReaderService)
        {
            if (databaseWriter == null)
            {
                throw new ArgumentNullException("databaseWriter");
            }

            if (geoSpatialReaderService == null)
            {
                throw new ArgumentNullException("geoSpatialReaderService");
            }

            _databaseWriter = databaseWriter;
            _geoSpatialReaderService = geoSpatialReaderService;
        }

        public void InsertAssetSpatialPointData(string username, string categoryIdentifier, int internalId, GeoPointContract geoPoint)
        {
            if (String.IsNullOrEmpty(categoryIdentifier))
            {
                throw new ArgumentNullException("categoryIdentifier");
            }

            GuardParameters(username, internalId, geoPoint);
            var geometryTypes = "POINT";
            // Assets use the asset lookup, so the view name comes from category metadata and no
            // status is involved.
            var isSmp = false;
            var status = default(string);

            var foundSrid = GetValidProjectionId(categoryIdentifier, geometryTypes, isSmp, status);
            // Overwrites any srid the caller put in the point, so the writer receives the
            // configured srid rather than a caller-supplied one.
            geoPoint.Srid = foundSrid;
            
            _databaseWriter.InsertAssetSpatialPointData(username, categoryIdentifier, internalId, geoPoint);
        }

        public void InsertCustomerRequestSpatialPointData(string username, int customerRequestId, GeoPointContract geoPoint)
        {
            GuardParameters(username, customerRequestId, geoPoint);

            string crGuid;
            using (var unitOfWork = new DevExpress.Xpo.UnitOfWork())
            {
                var customerRequestDataCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("CustomerRequestID = ?", customerRequestId);
                var customerRequestData = new DevExpress.Xpo.XPCollection<MyData.MyWork.Entity.XPO.CustomerRequest>(unitOfWork, customerRequestDataCriteria).FirstOrDefault();
                
                // A missing request is logged and raised as a plain Exception. The lookup finishes
                // before the insert, so the unit of work is disposed before anything is written.
                if (customerRequestData == null)
                {
                    var error = string.Format("Customer request with id '{0}' does not exist.", customerRequestId);
                    Log.Error(error);
                    throw new Exception(string.Format("Customer request with id '{0}' does not exist.", customerRequestId));
                }

                crGuid = customerRequestData.Oid.ToString();
            }

            if (!string.IsNullOrEmpty(crGuid))
            {
                // Together with status "Created", this resolves the srid from view
                // CustomerRequest_Created_GISV.
                var categoryIdentifier = "CustomerRequest";
                var geometryTypes = "POINT";
                var isSmp = true;
                var status = "Created";

                var foundSrid = GetValidProjectionId(categoryIdentifier, geometryTypes, isSmp, status);
                geoPoint.Srid = foundSrid;

                _databaseWriter.InsertCustomerRequestSpatialPointData(username, crGuid, geoPoint);
            }
        }

        public void InsertWorkItemSpatialPointData(string username, int workItemId, GeoPointContract geoPoint)
        {
            GuardParameters(username, workItemId, geoPoint);

            string wiGuid;
            using (var unitOfWork = new DevExpress.Xpo.UnitOfWork())
            {
                var workItemDataCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("ID = ?", workItemId);
                var workItemData = new DevExpress.Xpo.XPCollection<MyData.MyWork.Entity.XPO.WorkItem>(unitOfWork, workItemDataCriteria).FirstOrDefault();

                if (workItemData == null)
                {
                    var error = string.Format("Work item with id '{0}' does not exist.", workItemId);
                    Log.Error(error);
                    throw new Exception(string.Format("Work item with id '{0}' does not exist.", workItemId));
                }

                wiGuid = workItemData.Oid.ToString();
            }

            if (!string.IsNullOrEmpty(wiGuid))
            {
                // Resolves through view Workitem_Outstanding_GISV; the casing of "Workitem" is
                // part of the view name.
                var categoryIdentifier = "Workitem";
                var geometryTypes = "POINT";
                var isSmp = true;
                var status = "Outstanding";

                var foundSrid = GetValidProjectionId(categoryIdentifier, geometryTypes, isSmp, status);
                geoPoint.Srid = foundSrid;

                _databaseWriter.InsertWorkItemSpatialPointData(username, wiGuid, geoPoint);
            }
        }

        private void GuardParameters(string username, int id, GeoPointContract geoPoint)
        {
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentNullException("username");
            }
            // Only zero is rejected, so negative IDs pass. ArgumentNullException is used for this
            // check as well.
            if (id == 0)
            {
                throw new ArgumentNullException("id");
            }
            if (geoPoint == null)
            {
                throw new ArgumentNullException("geoPoint");
            }
        }

        private bool IsValidSrid(int srid)
        {
            // Loads the spatial_ref_sys collection in a new unit of work and checks whether any
            // row carries the srid.
            var allSrid = new DevExpress.Xpo.XPCollection<MyData.Components.CategorySpatial.XPO.spatial_ref_sys>(new DevExpress.Xpo.UnitOfWork());
            return allSrid.Any(sr => sr.srid == srid);
        }

        private int GetValidProjectionId(string identifier, string type, bool isSmp = false, string status = null)
        {
            // SMP lookups always ask for "POINT" and ignore type, while asset lookups pass type
            // through.
            var category = (isSmp) ? _geoSpatialReaderService.GetSMPGeometryDataByIdentifier(identifier, "POINT", status) : _geoSpatialReaderService.GetAssetGeometryDataByIdentifier(identifier, type);

            // A null result (no geometry_columns row) and an srid of 0 both count as unconfigured.
            // Either one stops the insert with an exception before anything is written.
            if (category == null || category.Projection == 0)
            {
                var error = string.Format("Spatial reference for category '{0}' not found. Please config myData spatial projection before adding spatial data.", identifier);
                Log.Error(error);
                throw new Exception(error);
            }

            var foundSrid = category.Projection; 
            // Rejects an srid that is registered in geometry_columns but absent from
            // spatial_ref_sys.
            if (!IsValidSrid(foundSrid))
            {
                var error = string.Format("Invalid srid. {0} does not exist in spatial_ref_sys table.", foundSrid);
                Log.Error(error);
                throw new Exception(error);
            }

            return foundSrid;
        }
    }
}
