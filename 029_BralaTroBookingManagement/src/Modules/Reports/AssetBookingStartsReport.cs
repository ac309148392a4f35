/*
 * Lists bookings not yet returned whose Start falls strictly inside a window that opens at
 * construction time. The abstract class holds the filter and the "{0}" templates, which each
 * subclass constructor completes with its span label after setting startDate and endDate. Criteria
 * is rebuilt from those stored dates on every read.
 */
using System;
using DevExpress.XtraScheduler;
using DevExpress.Xpo;

namespace MyData.BookingManagement.Modules.Reports
{
    internal abstract class AssetBookingStartsReport : AppointmentListReportBase
    {
        public override bool IsFixedTimeRange
        {
            get
            {
                return true;
            }
        }
        
        /// <summary>
        /// Both bounds are exclusive, so a booking starting exactly at either bound is not listed.
        /// </summary>
        string filtering = "InDetailDate is null AND Start > ? AND Start < ?";

        public AssetBookingStartsReport()
        {
            reportName = "Asset Booking Starts ({0})";
            description = "This report presents the list of Bookings will start within {0}";
        }


        public override DevExpress.Data.Filtering.CriteriaOperator Criteria
        {
            get { return DevExpress.Data.Filtering.CriteriaOperator.Parse(filtering, startDate, endDate); }
        }
    }

    internal sealed class AssetBookingStarts24HrsReport : AssetBookingStartsReport
    {
        public AssetBookingStarts24HrsReport()
        {            
            startDate = DateTime.Now;
            // DateTime.Now is read a second time rather than taken from startDate, so the window
            // can be a few ticks longer than 24 hours.
            endDate = DateTime.Now.AddHours(24);
            reportName = string.Format(reportName, "24 hrs");
            description = string.Format(description, "24 hrs");
        }
        
    }
    
    internal sealed class AssetBookingStarts1WeekReport : AssetBookingStartsReport
    {
        public AssetBookingStarts1WeekReport()
        {
            startDate = DateTime.Now;
            endDate = DateTime.Now.AddDays(7);
            reportName = string.Format(reportName, "1 week");
            description = string.Format(description, "1 week");
        }
      
    }
}
