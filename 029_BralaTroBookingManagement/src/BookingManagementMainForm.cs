using System;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using MyData.BookingManagement.Entity;
using MyData.BookingManagement.Entity.XPO;
using MyData.Components.Services;

namespace MyData.BookingManagement
{
    /// <summary>
    /// The booking scheduler: every booking, and each occurrence of a recurring one, in a
    /// scheduler. A booking is made from the tool bar or the scheduler's menu and opened by a
    /// double-click, each in the booking form; what that form accepts is saved at once.
    /// </summary>
    public class BookingManagementMainForm : XtraForm
    {
        private readonly IAssetRegisterService assetRegisterService;
        private readonly IDatabaseService databaseService;
        private readonly BookingCollection<Booking> bookings = new BookingCollection<Booking>();
        private SchedulerControl schedulerControl;

        public BookingManagementMainForm(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
        {
            this.assetRegisterService = assetRegisterService;
            this.databaseService = databaseService;
            InitializeComponent();
            BookingSchedulerHelper.InitialBookingSchedulerControl(schedulerControl, true);
            schedulerControl.EditAppointmentFormShowing += schedulerControl_EditAppointmentFormShowing;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadBookings();
        }

        /// <summary>
        /// Reads the stored bookings anew into the scheduler.
        /// </summary>
        private void LoadBookings()
        {
            bookings.Clear();
            bookings.AddRange(new XPCollection<Booking>(new UnitOfWork()));
            schedulerControl.Storage.Appointments.DataSource = bookings;
        }

        private void newBookingButton_Click(object sender, EventArgs e)
        {
            var appointment = schedulerControl.Storage.CreateAppointment(AppointmentType.Normal);
            appointment.Start = DateTime.Today;
            appointment.End = DateTime.Today.AddDays(1);
            schedulerControl_EditAppointmentFormShowing(schedulerControl, new AppointmentFormEventArgs(appointment));
        }

        /// <summary>
        /// Opens the booking form; a booking it accepts (a new one included) is saved.
        /// </summary>
        private void schedulerControl_EditAppointmentFormShowing(object sender, AppointmentFormEventArgs e)
        {
            BookingSchedulerHelper.OpenEditAppointmentForm(assetRegisterService, e, schedulerControl, false, databaseService);
            if (e.DialogResult != DialogResult.OK)
                return;
            var booking = (e.Appointment.RecurrencePattern ?? e.Appointment).GetSourceObject(schedulerControl.Storage) as Booking;
            if (booking != null)
            {
                ((UnitOfWork)booking.Session).CommitChanges();
                schedulerControl.Refresh();
            }
        }

        private void InitializeComponent()
        {
            schedulerControl = new SchedulerControl { Dock = DockStyle.Fill, Name = "schedulerControl" };
            var toolStrip = new ToolStrip { Name = "toolStrip" };
            toolStrip.Items.Add(new ToolStripButton("New Booking", BookingManagementResources.AddBookingHS, newBookingButton_Click) { Name = "newBookingButton" });
            toolStrip.Items.Add(new ToolStripButton("Refresh", BookingManagementResources.RefreshHS, (sender, e) => LoadBookings()) { Name = "refreshButton" });
            Controls.Add(schedulerControl);
            Controls.Add(toolStrip);
            ClientSize = new System.Drawing.Size(900, 600);
            Name = "BookingManagementMainForm";
            Text = "Bookings";
        }
    }
}
