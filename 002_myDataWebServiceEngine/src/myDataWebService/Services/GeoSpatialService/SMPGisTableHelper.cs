/*
 * Creates empty DataTables for customer request and work item GIS rows. Each has a Guid id column,
 * a GeoPoint column and a _Timestamp column. Each table is named like a database table, and
 * DataHelper's populate methods put TableName into their FROM clause.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace myDataWebService.Services.GeoSpatialService
{
    public class SMPGisTableHelper
    {

        public static DataTable ToCustomerRequestGisDataTable()
        {
            DataTable toReturn = new DataTable("CustomerRequest_GIS");
            toReturn.Columns.AddRange(CustomerRequestGisDataColumns().ToArray());
            return toReturn;
        }

        /// <summary>
        /// Builds new DataColumn instances on each call, since a column can belong to only one
        /// DataTable and adding one already owned by another table throws.
        /// </summary>
        private static IEnumerable<DataColumn> CustomerRequestGisDataColumns()
        {
            DataColumn customerRequestOid = new DataColumn("CustomerRequestOid", typeof(Guid));
            // Typed as object so the column accepts any value, for example a SqlGeometry.
            DataColumn geoPoint = new DataColumn("GeoPoint", typeof(object));
            DataColumn timestamp = new DataColumn("_Timestamp", typeof(DateTime));

           
            return new DataColumn[] { customerRequestOid, geoPoint, timestamp };
        }


        public static DataTable ToWorkItemGisDataTable()
        {
            DataTable toReturn = new DataTable("WorkItem_GIS");
            toReturn.Columns.AddRange(WorkItemGisDataColumns().ToArray());
            return toReturn;
        }

        private static IEnumerable<DataColumn> WorkItemGisDataColumns()
        {
            DataColumn workItemID = new DataColumn("WorkItemOid", typeof(Guid));
            DataColumn geoPoint = new DataColumn("GeoPoint", typeof(object));
            DataColumn timestamp = new DataColumn("_Timestamp", typeof(DateTime));


            return new DataColumn[] { workItemID, geoPoint, timestamp };
        }

    }
}
