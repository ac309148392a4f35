/*
 * Builds the approved-replacement fleet report. GetReplacementApprovedData runs a fixed SQL query
 * on the Fleet table and fills a DataTable with the rows. It keeps rows that are not marked
 * invisible and whose replacementApproved is nonzero. It then wraps each row in a
 * FleetReplacementApprovedReportWrapper. GetReportForm calls that query and passes the list, with
 * the navigation service and metadata from the constructor, into a new report form.
 */
#region

using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Windows.Forms;
using MyData.Components.Component;
using MyData.Components.Services;
using Cysalix.Data.Database;

#endregion

namespace MyData.FleetAndPlantManagement.Reports
{
    public class FleetReplacementApprovedController
    {
        private readonly IAssetNavigationService _assetNavigationService;
        private readonly IDatabaseService _databaseService;
        private readonly IMetadata _metadata;

        public FleetReplacementApprovedController(IAssetNavigationService assetNavigationService, IMetadata metadata, IDatabaseService databaseService)
        {
            _metadata = metadata;
            _assetNavigationService = assetNavigationService;
            _databaseService = databaseService;
        }

        public Form GetReportForm()
        {
            // The data is loaded here, before the form is created, so the form shows the rows read
            // at that moment.
            return new FleetReplacementApprovedReportForm(_assetNavigationService, _metadata, GetReplacementApprovedData());
        }

        public IEnumerable<FleetReplacementApprovedReportWrapper> GetReplacementApprovedData()
        {
            var lstSchedules = new List<FleetReplacementApprovedReportWrapper>();
            var filterString = new StringBuilder("SELECT Fleet.* ");
            filterString.Append("From Fleet ");
            // A null invisible counts as visible. A null replacementApproved fails the <> 0 test
            // in SQL, so that row is excluded.
            filterString.Append("Where (Fleet.invisible = 0 OR Fleet.invisible is null) And replacementApproved <> 0");


            var dt = new DataTable("FleetReplacementApprovedReport");

                using (DbConnection con = _databaseService.CreateConnection())
                {
                    con.Open();
                    using (DbCommand cmdSchedule = con.CreateCommand())
                    {
                        cmdSchedule.CommandText = filterString.ToString();
                        DbDataAdapter da = _databaseService.CreateDataAdapter();
                        da.SelectCommand = cmdSchedule;
                        // If the query returns no rows, dt stays empty and the method returns an
                        // empty list, not null.
                        da.Fill(dt);
                    }
                }

            foreach (DataRow dr in dt.Rows)
            {
                var schedule = new FleetReplacementApprovedReportWrapper(dr);
                lstSchedules.Add(schedule);
            }

            return lstSchedules;
        }
    }
}
