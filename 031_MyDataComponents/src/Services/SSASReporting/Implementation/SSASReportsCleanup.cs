using System.Linq;
using System.Windows.Forms;
using MyData.Components.Services.SSASReporting.Interfaces;

namespace MyData.Components.Services.SSASReporting.Implementation
{
    /// <summary>
    /// Removes the reports marked as deleted, with their data, from the report database.
    /// </summary>
    public class SSASReportsCleanup : ISSASReportsCleanup
    {
        private readonly IReportingService _reportingService;

        public SSASReportsCleanup(IReportingService reportingService)
        {
            _reportingService = reportingService;
        }

        /// <summary>
        /// The form shows the wait cursor while the reports are removed.
        /// </summary>
        public void CleanDeletedReportsWithUi(Form form)
        {
            Cursor previous = form.Cursor;
            form.Cursor = Cursors.WaitCursor;
            try
            {
                CleanDeletedReports();
            }
            finally
            {
                form.Cursor = previous;
            }
        }

        public void CleanDeletedReports()
        {
            foreach (IReport report in _reportingService.GetAllReports(true).Where(report => report.IsDeleted).ToList())
            {
                IReportDataWriter writer = ((Report)report).Writer;
                writer.RemoveReportData(report);
                writer.RemoveReport(report);
            }
        }
    }
}
