/*
 * Builds one read-only report row from a scheduler appointment. It copies the appointment's times
 * and subject, and it adds the booking's detail dates and asset fields when a Booking source
 * object can be found. The storage is asked first for the appointment's own source object and then
 * for its recurrence pattern's. All values are captured once in the constructor, and the
 * appointment itself is kept for SourceAppointment.
 */
using System;
using DevExpress.XtraScheduler;
using MyData.BookingManagement.Entity.XPO;

namespace MyData.BookingManagement.Modules.Reports
{
    class BookingReport
    {
        /// <summary>
        /// Holds -1 when no booking ID is assigned to this row.
        /// </summary>
        int bookingID;
        DateTime start;
        DateTime end;
        string subject;
        string assetCategory;
        string assetID;
        string segment;
        string assetClass;
        Nullable<DateTime> bookOutDate;
        Nullable<DateTime> bookInDate;
        string jobNumber;
        Appointment appointment;

        public int BookingID
        {
            get { return bookingID; }
        }
        public DateTime Start
        {
            get { return start; }
        }
        public DateTime End
        {
            get { return end; }
        }
        public string AssetCategory
        {
            get { return assetCategory; }
        }
        public string AssetID
        {
            get { return assetID; }
        }
        public string Segment
        {
            get { return segment; }
        }
        public string AssetClass
        {
            get { return assetClass; }
        }
        public string Subject
        {
            get { return subject; }
        }
        public Nullable<DateTime> BookOutDate
        {
            get { return bookOutDate; }
        }
        public Nullable<DateTime> BookInDate
        {
            get { return bookInDate; }
        }

        public string JobNumber
        {
            get { return jobNumber; }
        }

        public Appointment SourceAppointment
        {
            get { return appointment; }
        }

        public BookingReport(SchedulerStorage schedulerStorage, Appointment appointment)
        {
            this.appointment = appointment;
            
            // The as cast gives null rather than throwing when the source object is not a Booking,
            // which sends control to the recurrence path.
            var booking = appointment.GetSourceObject(schedulerStorage) as Booking;
            
            if (booking != null)
            {
                bookingID = booking.ID;
            }
            else
            {
                //this can be a recurrence booking then the first one will not be linked to the source(booking)

                booking = appointment.RecurrencePattern.GetSourceObject(schedulerStorage) as Booking;
                // Only the occurrence at index 0 takes the pattern booking's ID. For example, an
                // occurrence at index 2 gets -1, yet it still takes its dates and asset fields
                // from the pattern booking below.
                if (appointment.RecurrenceIndex == 0)
                {
                    bookingID = booking != null ? booking.ID : -1;

                }
                else
                {
                    bookingID = -1;
                }

            }
                

            start = appointment.Start;
            end = appointment.End;
            subject = appointment.Subject;
            // With no Booking found, only the start, end and subject are set. The detail dates
            // stay null, and so do the asset and job strings.
            if (booking != null)
            {
               
                bookOutDate = booking.OutDetailDate;
                bookInDate = booking.InDetailDate;
               
                // jobNumber is read inside this block, so a booking with no asset reports a null
                // job number.
                if (booking.Asset != null)
                {
                    assetCategory = booking.Asset.AssetCategoryLabel;
                    assetID = booking.Asset.AssetID;
                    segment = booking.Asset.Segment;
                    assetClass = booking.Asset.AssetClass;
                    jobNumber = booking.JobNumber;
                }
            }
           
            
        }
        
    }
}
