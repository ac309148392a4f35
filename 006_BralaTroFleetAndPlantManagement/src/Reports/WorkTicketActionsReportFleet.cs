/*
 * Builds the base work-order actions report for a fleet unit's work ticket and adds a label with
 * the unit's highest recorded meter, which is looked up by the asset's UniqueID.
 */
using System.Linq;
using Cysalix.Data.Database;
using DevExpress.XtraReports.UI;
using MyData.FleetAndPlantManagement.Modules;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Reports.WorkActivityActionReport;

namespace MyData.FleetAndPlantManagement.Reports
{
    /// <summary>
    /// The actions of a fleet unit's work ticket (WorkOrderActionsReport), headed with the unit's
    /// latest meter reading.
    /// </summary>
    public class WorkTicketActionsReportFleet : WorkOrderActionsReport
    {
        public WorkTicketActionsReportFleet(WorkOrder workOrder, IDatabaseService databaseService) : base(workOrder)
        {
            var meter = FleetStatusHelper.GetMaxMeterByFleetID(databaseService, workOrder.Asset.UniqueID);
            // The first existing report header band is reused; otherwise one is added so the label
            // has a place. A negative meter value is shown as no reading.
            var header = Bands.OfType<ReportHeaderBand>().FirstOrDefault();
            if (header == null)
            {
                header = new ReportHeaderBand();
                Bands.Add(header);
            }
            header.Controls.Add(new XRLabel { Text = meter < 0 ? "Current meter: no reading" : "Current meter: " + meter });
        }
    }
}
