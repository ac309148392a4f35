/*
 * Lists bookings not yet returned (InDetailDate null) whose End falls strictly inside a window
 * that opens at construction time. The abstract class holds the filter and the "{0}" name and
 * description templates. Each subclass constructor runs after the base one, so it sets startDate
 * and endDate and then fills the templates with its span label. Criteria is built each time it is
 * read, from those stored dates.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.XtraScheduler;
using DevExpress.Xpo;

namespace MyData.BookingManagement.Modules.Reports
{
    public abstract class AssetBookingEndsReport :AppointmentListReportBase
    {
        public override bool IsFixedTimeRange
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Both bounds are exclusive, so a booking ending exactly at startDate or endDate is left
        /// out.
        /// </summary>
        string filtering = "InDetailDate is null AND End > ? AND End < ?";

        public AssetBookingEndsReport()
        {
            reportName = "Asset Booking Ends ({0})";
            description = "This report presents the list of Bookings will end within {0}";
        }

        public override DevExpress.Data.Filtering.CriteriaOperator Criteria
        {
            get { return DevExpress.Data.Filtering.CriteriaOperator.Parse(filtering, startDate, endDate); }
        }
    }

   
    public sealed class AssetBookingEnds1WeekReport : AssetBookingEndsReport
    {
        public AssetBookingEnds1WeekReport()
        {
            startDate = DateTime.Now;
            // The end is derived from the stored startDate, so the window is exactly 7 days long.
            endDate = startDate.AddDays(7);
            
            // The template was set by the base constructor, so "Asset Booking Ends ({0})" becomes
            // "Asset Booking Ends (1 week)".
            reportName = string.Format(reportName, "1 week");
            description = string.Format(description, "1 week");
        }
       
    }

    internal sealed class AssetBookingEnds24HrsReport : AssetBookingEndsReport
    {
        public AssetBookingEnds24HrsReport()
        {
            startDate = DateTime.Now;
            endDate = startDate.AddHours(24);

            reportName = string.Format(reportName, "24 hrs");
            description = string.Format(description, "24 hrs");
        }
        
    }
}
