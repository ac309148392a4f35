/*
 * Offers seven report objects in a combo box. Picking one shows its description, enables the date
 * pickers only for reports without a fixed range, and runs the report. Running it gives the report
 * the picked dates and loads the bookings its criteria select into the storage of a scheduler that
 * is never shown. It then fills the grid with one BookingReport per appointment the storage
 * returns for the report's range. The hidden scheduler also serves as the owner when a
 * double-clicked row's booking is opened.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraScheduler;
using MyData.BookingManagement.Entity.XPO;
using MyData.Components.Services;

namespace MyData.BookingManagement.Modules.Reports
{
    /// <summary>
    /// The booking list reports: the report picked lists the bookings, and the occurrences of
    /// recurring ones, that its criteria and time range meet. A report without a fixed range
    /// takes it from the two dates. A double-click opens the booking, read only.
    /// </summary>
    public class BookingListReportXtraForm : XtraForm
    {
        private readonly IAssetRegisterService assetRegisterService;
        private readonly IDatabaseService databaseService;
        private ComboBoxEdit reportComboBoxEdit;
        private LabelControl descriptionLabelControl;
        private DateEdit startDateEdit;
        private DateEdit endDateEdit;
        private GridControl reportGridControl;
        private GridView reportGridView;
        // not shown: its storage reads the bookings and repeats the recurring ones
        private SchedulerControl schedulerControl;

        public BookingListReportXtraForm(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
        {
            this.assetRegisterService = assetRegisterService;
            this.databaseService = databaseService;
            InitializeComponent();
            BookingSchedulerHelper.InitialBookingSchedulerControl(schedulerControl, false);
            reportComboBoxEdit.Properties.Items.AddRange(new IAppointmentsListReport[]
            {
                new ShowAllBookingsReport(), new OutstandingBookingReport(), new AssetBookingLateReturnReport(),
                new AssetBookingStarts24HrsReport(), new AssetBookingStarts1WeekReport(),
                new AssetBookingEnds24HrsReport(), new AssetBookingEnds1WeekReport()
            });
        }

        private void reportComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            var report = reportComboBoxEdit.SelectedItem as IAppointmentsListReport;
            if (report == null)
                return;
            descriptionLabelControl.Text = report.Description;
            // For a fixed-range report the pickers are disabled but not reset, so they keep
            // whatever dates they showed.
            startDateEdit.Enabled = endDateEdit.Enabled = !report.IsFixedTimeRange;
            // DateTime.MinValue marks a report that holds no dates of its own, and then the
            // pickers keep the user's dates.
            if (!report.IsFixedTimeRange && report.StartDateTime != DateTime.MinValue)
            {
                startDateEdit.DateTime = report.StartDateTime.Date;
                endDateEdit.DateTime = report.EndDateTime.Date;
            }
            ShowReport();
        }

        /// <summary>
        /// Lists the bookings of the report picked.
        /// </summary>
        private void ShowReport()
        {
            var report = reportComboBoxEdit.SelectedItem as IAppointmentsListReport;
            if (report == null)
                return;
            // The end is moved to midnight of the next day so the whole To day is included:
            // picking day D as the end asks for bookings up to D+1 at 00:00.
            report.SetStartEndDateTime(startDateEdit.DateTime.Date, endDateEdit.DateTime.Date.AddDays(1));
            var storage = schedulerControl.Storage;
            // Each run reloads through a new UnitOfWork, so the list shows the database as it is
            // at the time of that run or Refresh.
            storage.Appointments.DataSource = new XPCollection<Booking>(new UnitOfWork(), report.Criteria);
            // A report that supplies no grid view of its own is shown in the default one.
            reportGridControl.MainView = report.GetGridView() ?? reportGridView;
            // The range is read back from the report rather than from the pickers, so a
            // fixed-range report uses its own span.
            reportGridControl.DataSource = storage.GetAppointments(report.StartDateTime, report.EndDateTime)
                .Select(appointment => new BookingReport(storage, appointment)).ToList();
            // This column holds the appointment a row came from; it is hidden from view but kept
            // for the double-click.
            var sourceColumn = reportGridView.Columns.ColumnByFieldName("SourceAppointment");
            if (sourceColumn != null)
                sourceColumn.Visible = false;
        }

        private void reportGridView_DoubleClick(object sender, EventArgs e)
        {
            // With no focused row, as on an empty grid, the cast gives null and the click does
            // nothing.
            var row = reportGridView.GetFocusedRow() as BookingReport;
            if (row != null)
                BookingSchedulerHelper.OpenEditAppointmentForm(assetRegisterService, new AppointmentFormEventArgs(row.SourceAppointment), schedulerControl, true, databaseService);
        }

        /// <summary>
        /// The dates start a month either side of today, and Refresh reruns the report with the
        /// current dates. The grid, the Fill control, is added first so the description and
        /// criteria rows dock above it.
        /// </summary>
        private void InitializeComponent()
        {
            reportComboBoxEdit = new ComboBoxEdit { Name = "reportComboBoxEdit", Width = 260 };
            reportComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            reportComboBoxEdit.SelectedIndexChanged += reportComboBoxEdit_SelectedIndexChanged;
            startDateEdit = new DateEdit { Name = "startDateEdit", Width = 110, DateTime = DateTime.Today.AddMonths(-1) };
            endDateEdit = new DateEdit { Name = "endDateEdit", Width = 110, DateTime = DateTime.Today.AddMonths(1) };
            var refreshButton = new SimpleButton { Name = "refreshButton", Text = "Refresh", Image = BookingManagementResources.RefreshHS };
            refreshButton.Click += (sender, e) => ShowReport();
            descriptionLabelControl = new LabelControl { Name = "descriptionLabelControl", Dock = DockStyle.Top, Height = 20 };
            var criteria = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            criteria.Controls.AddRange(new Control[]
            {
                new LabelControl { Text = "Report:" }, reportComboBoxEdit, new LabelControl { Text = "From:" }, startDateEdit,
                new LabelControl { Text = "To:" }, endDateEdit, refreshButton
            });
            reportGridControl = new GridControl { Name = "reportGridControl", Dock = DockStyle.Fill };
            reportGridView = new GridView(reportGridControl);
            reportGridView.OptionsBehavior.Editable = false;
            reportGridView.DoubleClick += reportGridView_DoubleClick;
            reportGridControl.MainView = reportGridView;
            schedulerControl = new SchedulerControl();
            Controls.Add(reportGridControl);
            Controls.Add(descriptionLabelControl);
            Controls.Add(criteria);
            ClientSize = new System.Drawing.Size(900, 600);
            Name = "BookingListReportXtraForm";
            Text = "Booking List Reports";
        }
    }
}
