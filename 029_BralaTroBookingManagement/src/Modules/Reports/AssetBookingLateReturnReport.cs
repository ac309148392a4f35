/*
 * Lists bookings that were checked out (OutDetailDate set) but not checked back in, and whose End
 * is before midnight starting the current day.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.XtraScheduler;
using DevExpress.Xpo;

namespace MyData.BookingManagement.Modules.Reports
{
    public class AssetBookingLateReturnReport : AppointmentListReportBase
    {
        const string FILTERING = "InDetailDate is null AND OutDetailDate is not null AND End < ?";

        public override bool IsFixedTimeRange
        {
            get
            {
                return true;
            }
        }
        public AssetBookingLateReturnReport()
        {
            startDate = DateTime.MinValue;
            // Date truncates to midnight, so a booking that ended earlier today is not yet listed.
            // Criteria never reads startDate.
            endDate = DateTime.Now.Date;
            reportName = "Late Return";
            description = "This report presents the list of Bookings already end but with no asset return yet.";
        }
        public override DevExpress.Data.Filtering.CriteriaOperator Criteria
        {
            get { return DevExpress.Data.Filtering.CriteriaOperator.Parse(FILTERING, endDate); }
        }
    }
}
