/*
 * Builds the work-ticket actions report for a single work order by handing it and the database
 * service to WorkTicketActionsReportFleet.
 */
using System;
using DevExpress.XtraReports.UI;
using MyData.Core.CoreReporting;
using MyData.MyWork.Entity.XPO;
using Cysalix.Data.Database;

namespace MyData.FleetAndPlantManagement.Reports
{
    public class WorkTicketActionsReportController : IAssetSpecificXtraReport
    {
        #region IAssetSpecificXtraReport Members

        public XtraReport GetReport(string logoPath, object datasource, IDatabaseService databaseService)
        {
            // A null datasource also fails this type test, so it raises the exception instead of
            // building a report with no order.
            if(!(datasource is WorkOrder))
            {
                throw new Exception("the object type must be Work Order");
            }

            return new WorkTicketActionsReportFleet(datasource as WorkOrder, databaseService);
        }

        #endregion
    }
}
