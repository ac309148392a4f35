/*
 * Builds one AvailabilityCheckAsset per asset row, lists them in a checked list, and loads into a
 * scheduler the bookings of the ticked assets, with those assets as its resources. Every tick
 * change rebuilds the resources and bookings. When a booking is given, its time span is checked
 * against the loaded bookings to name the assets already taken. The list's item indexes and the
 * assets list share one order, and that shared order is how a tick is matched to its asset.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using MyData.BookingManagement.Entity;
using MyData.BookingManagement.Entity.XPO;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;

namespace MyData.BookingManagement.Controls
{
    /// <summary>
    /// The bookings of the assets found by the booking's asset search, one asset a resource: the
    /// assets ticked are shown, and those already booked over the booking's time are named.
    /// A double-click opens a booking, read only.
    /// </summary>
    public class AssetAvailabilityCheckForm : XtraForm
    {
        private readonly string assetCategory;
        private readonly List<AvailabilityCheckAsset> assets;
        private readonly Appointment booking;
        private CheckedListBoxControl assetsCheckedListBox;
        private LabelControl availabilityLabelControl;
        private SchedulerControl schedulerControl;

        public AssetAvailabilityCheckForm(IAssetRegisterService assetRegisterService, IAssetCategoryMetadata assetCategoryMetadata, DataRow[] assetRows,
            Appointment booking, IDatabaseService databaseService)
        {
            assetCategory = assetCategoryMetadata.Identifier;
            // The order of this list is the order the checked list gets its items in, which the
            // ItemCheck handler relies on.
            assets = assetRows.Select(row => new AvailabilityCheckAsset(assetCategoryMetadata.UIMetadata.DisplayName, assetCategory, row)).ToList();
            this.booking = booking;
            InitializeComponent();
            Text = "Asset Availability - " + assetCategoryMetadata.UIMetadata.DisplayName;
            BookingSchedulerHelper.InitialBookingSchedulerControl(schedulerControl, false);
            BookingSchedulerHelper.AssignBookingResourcesSchedulerControlFieldMapping(schedulerControl);
            schedulerControl.EditAppointmentFormShowing +=
                (sender, e) => BookingSchedulerHelper.OpenEditAppointmentForm(assetRegisterService, e, schedulerControl, true, databaseService);
            // Without a booking the scheduler keeps its own start date and the label is never
            // filled.
            if (booking != null)
                schedulerControl.Start = booking.Start;
            foreach (var asset in assets)
                assetsCheckedListBox.Items.Add(asset.AssetID, asset.Selected);
            ShowBookings();
        }

        private void assetsCheckedListBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // e.Index is the item's position, which is also the asset's place in assets, since the
            // items were added in that order.
            assets[e.Index].Selected = e.State == CheckState.Checked;
            ShowBookings();
        }

        /// <summary>
        /// Shows the bookings of the assets ticked and names those booked over the booking's time.
        /// </summary>
        private void ShowBookings()
        {
            // Only ticked assets become resources. The bookings are reloaded through a new
            // UnitOfWork each time, so they reflect the database now rather than an earlier load.
            var selected = assets.Where(asset => asset.Selected).ToList();
            var storage = schedulerControl.Storage;
            storage.Resources.DataSource = selected;
            // For ticked assets with unique IDs 5 and 9, the criteria read AssetCategory =
            // category AND AssetUniqueId In (5, 9).
            storage.Appointments.DataSource = new XPCollection<Booking>(new UnitOfWork(), CriteriaOperator.And(
                new BinaryOperator("AssetCategory", assetCategory),
                new InOperator("AssetUniqueId", selected.Select(asset => asset.UniqueID).ToArray())));
            schedulerControl.Refresh();
            if (booking == null)
                return;
            // A null or negative BookingID leaves every appointment over the span in. Otherwise
            // the booking's own appointments are dropped, so it does not report itself. Each
            // remaining appointment is traced through its DatabaseAsset to the ticked asset's ID,
            // and Distinct names an asset with several clashes only once.
            var bookingID = booking.CustomFields["BookingID"];
            var booked = storage.GetAppointments(booking.Start, booking.End)
                .Where(appointment => bookingID == null || (int)bookingID < 0 || !bookingID.Equals(appointment.CustomFields["BookingID"]))
                .Select(appointment => selected.First(asset => asset.UniqueID == ((DatabaseAsset)appointment.CustomFields["DatabaseAsset"]).UniqueId).AssetID)
                .Distinct().ToList();
            // The label reads as the span followed by either the all-available text or, for
            // example, "already booked: A-1, A-3".
            availabilityLabelControl.Text = string.Format("{0} to {1}: ", booking.Start, booking.End)
                + (booked.Count == 0 ? "every asset ticked is available." : "already booked: " + string.Join(", ", booked));
        }

        /// <summary>
        /// The Fill scheduler is added first, so the left list and the top label take their space
        /// before it fills the rest; CheckOnClick ticks an item on a single click.
        /// </summary>
        private void InitializeComponent()
        {
            assetsCheckedListBox = new CheckedListBoxControl { Name = "assetsCheckedListBox", Dock = DockStyle.Left, Width = 180, CheckOnClick = true };
            assetsCheckedListBox.ItemCheck += assetsCheckedListBox_ItemCheck;
            availabilityLabelControl = new LabelControl { Name = "availabilityLabelControl", Dock = DockStyle.Top, Height = 20 };
            schedulerControl = new SchedulerControl { Name = "schedulerControl", Dock = DockStyle.Fill };
            Controls.Add(schedulerControl);
            Controls.Add(assetsCheckedListBox);
            Controls.Add(availabilityLabelControl);
            ClientSize = new System.Drawing.Size(900, 500);
            Name = "AssetAvailabilityCheckForm";
        }
    }
}
