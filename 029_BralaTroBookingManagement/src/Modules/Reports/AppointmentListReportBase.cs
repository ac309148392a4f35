using System;

// DevExpress Xtra requirements
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Views.Grid;

namespace MyData.BookingManagement.Modules.Reports
{
    /// <summary>
    /// Base class to extend an appointment list.
    /// </summary>
    public abstract class AppointmentListReportBase : IAppointmentsListReport
    {
        #region Private Fields

        /// <summary>
        /// Derived reports are expected to set the name, description and grid view. Until they do,
        /// these stay null.
        /// </summary>
        protected string reportName = null;
        protected string description = null;
        protected GridView gridView = null;
        /// <summary>
        /// Until SetStartEndDateTime or a derived class sets them, both dates are
        /// DateTime.MinValue.
        /// </summary>
        protected DateTime startDate;
        protected DateTime endDate;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the criteria used to filter the bookings of the report.
        /// </summary>
        public abstract DevExpress.Data.Filtering.CriteriaOperator Criteria
        {
            get;
        }

        /// <summary>
        /// Gets the name of the report.
        /// </summary>
        public string ReportName
        {
            get { return reportName; }
        }

        /// <summary>
        /// Gets the description for the report.
        /// </summary>
        public string Description
        {
            get { return description; }
        }

        /// <summary>
        /// Determines if the current report type is a fixed time range report.
        /// </summary>
        public abstract bool IsFixedTimeRange
        {
            get;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns the gridview that this report uses to display the booking data for the view.
        /// </summary>
        /// <returns>The GridView used to show the information for this report</returns>
        public virtual GridView GetGridView()
        {
            // This returns the field as is, so it is null unless a derived class sets it or
            // overrides this method.
            return gridView;
        }

        /// <summary>
        /// Gets the Start DateTime of the report.
        /// </summary>
        public virtual DateTime StartDateTime
        {
            get { return startDate; }
        }

        /// <summary>
        /// Get the End DateTime for the report.
        /// </summary>
        public virtual DateTime EndDateTime
        {
            get { return endDate; }
        }

        /// <summary>
        /// Sets the start and end date for the report.
        /// </summary>
        /// <param name="startDateTime">The start date/time</param>
        /// <param name="endDateTime">The end date/time</param>
        public void SetStartEndDateTime(DateTime startDateTime, DateTime endDateTime)
        {
            // For fixed-range reports the call is ignored without any error. The derived class
            // supplies its own startDate and endDate.
            if (!IsFixedTimeRange)
            {
                startDate = startDateTime;
                endDate = endDateTime;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initialize a new appointment list report.
        /// </summary>
        protected AppointmentListReportBase()
        {
        }

        #endregion

        #region Overridden methods

        /// <summary>
        /// Gets the report name.
        /// </summary>
        /// <returns>The report name</returns>
        public override string ToString()
        {
            // The report name is returned so that report objects can be shown directly in list
            // controls such as a combo box. A null name shows as empty.
            return ReportName;
        }
        #endregion



    }
}
