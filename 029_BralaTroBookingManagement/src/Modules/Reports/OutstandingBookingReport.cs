/*
 * Lists bookings with no InDetailDate whose Start lies strictly between one year before and one
 * year after construction time. IsFixedTimeRange returns false.
 */
using System;
using DevExpress.Data.Filtering;

namespace MyData.BookingManagement.Modules.Reports
{
    public sealed class OutstandingBookingReport : AppointmentListReportBase
    {
        public OutstandingBookingReport()
        {
            startDate = DateTime.Now.AddYears(-1);
            //we set end date here, actually it can be ignored since IsFixedTimeRange is false
            endDate = DateTime.Now.AddYears(1);
            reportName = "Outstanding Booking Report";
            description = "This report presents the list of Bookings which are not closed";
        }

        public override bool IsFixedTimeRange
        {
            get
            {
                return false;
            }
        }

        public override DevExpress.Data.Filtering.CriteriaOperator Criteria
        {
            // Criteria is parsed from the stored dates on every read, so it uses whatever
            // startDate and endDate hold at that moment.
            get { return CriteriaOperator.Parse("InDetailDate is null AND Start > ? AND Start < ?", startDate, endDate); }
        }
    }
}
