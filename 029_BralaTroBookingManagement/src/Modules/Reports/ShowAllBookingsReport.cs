/*
 * Lists every booking, closed or not, whose Start lies strictly between startDate and endDate.
 * This class never sets those dates, so it uses whatever the base class holds, and
 * IsFixedTimeRange returns false.
 */
using DevExpress.Data.Filtering;
using DevExpress.XtraScheduler;
using DevExpress.Xpo;

namespace MyData.BookingManagement.Modules.Reports
{
    public sealed class ShowAllBookingsReport : AppointmentListReportBase
    {
        public ShowAllBookingsReport()
        {
            reportName = "Show All Bookings Report";
            description = "This report presents all bookings";
        }

        public override DevExpress.Data.Filtering.CriteriaOperator Criteria
        {
           
            get { return DevExpress.Data.Filtering.CriteriaOperator.Parse("Start > ? AND Start < ?", startDate, endDate); }
        }

        public override bool IsFixedTimeRange
        {
            get
            {
                return false;
            }
        }
    }
}
