/*
 * xUnit tests that drive the booking screens through BookingModule. Each test builds its own
 * module with its own SQLite file, seeds bookings with Save at offsets from next Monday, opens
 * screens from the nav pane, and answers modal forms with BookingModule.Answer while
 * MessageBoxes.Capture collects any message boxes. Results are checked both in the UI (scheduler
 * appointments, report grids, labels) and in the store, by reading Booking objects back through a
 * new UnitOfWork. Day(n) for n of zero or more always lies after today, so the seeded bookings do
 * not depend on the current weekday.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraScheduler;
using MyData.BookingManagement.Controls;
using MyData.BookingManagement.Entity.XPO;
using MyData.BookingManagement.Modules.Reports;
using MyData.BookingManagement.Reports;
using MyData.Tests;
using Xunit;

namespace MyData.BookingManagement.Tests
{
    public class BookingTests
    {
        /// <summary>
        /// The next Monday, strictly after today. On a Wednesday (DayOfWeek 3): (3 + 6) % 7 = 2,
        /// and 7 - 2 = 5 days ahead. On a Monday, (1 + 6) % 7 = 0 gives 7 days, the following
        /// Monday. On a Sunday, 6 gives 1 day.
        /// </summary>
        private static readonly DateTime Monday = DateTime.Today.AddDays(7 - ((int)DateTime.Today.DayOfWeek + 6) % 7);

        /// <summary>
        /// Midnight n days after that Monday, so Day(0), Day(7) and Day(14) all fall on Mondays.
        /// </summary>
        private static DateTime Day(int days)
        {
            return Monday.AddDays(days);
        }

        [Fact]
        public void TheNavPaneOpensTheSchedulerAndTheListReports()
        {
            using (var module = new BookingModule())
            {
                // Bridge 1 (BR1, segment S1) booked from day 0 to day 2.
                module.Save("Bridge works", Day(0), Day(2), 1);
                var scheduler = module.Open<BookingManagementMainForm>("Bookings");
                Assert.True(scheduler.Visible);
                // The scheduler opens maximized inside the MDI window.
                Assert.Equal(FormWindowState.Maximized, scheduler.WindowState);
                // The third column of the scheduler's list shows bridge 1's segment S1 and asset
                // ID BR1, in exactly this format, double space included.
                Assert.Equal("[1] : S1 :  [BR1]", DisplayText(scheduler));

                // The second nav entry opens its own MDI child. Open checks that exactly one form
                // of this type is open.
                var reports = module.Open<BookingListReportXtraForm>("List Reports");
                Assert.True(reports.Visible);
            }
        }

        private static string DisplayText(Form scheduler)
        {
            // Expects the scheduler control to hold exactly one ListView. Reads the first row's
            // column at index 2, so at least one booking must be listed.
            var list = BookingModule.Find<SchedulerControl>(scheduler, "schedulerControl").Controls.OfType<ListView>().Single();
            return list.Items[0].SubItems[2].Text;
        }

        [Fact]
        public void TheBookingFormRefusesABookingOverAnotherOfTheSameAssetAndAnUncheckedBookOut()
        {
            using (var module = new BookingModule())
            {
                // Bridge 1 is booked for days 10 to 12, days 20 to 21, and on day 40 from 9:00 to
                // 17:00. Bridge 2 is booked for days 30 to 31.
                module.Save("Bridge works", Day(10), Day(12), 1);
                module.Save("Bridge survey", Day(20), Day(21), 1);
                module.Save("Footbridge hire", Day(30), Day(31), 2);
                module.Save("Bridge inspection", Day(40).AddHours(9), Day(40).AddHours(17), 1);
                var scheduler = module.Open<BookingManagementMainForm>("Bookings");
                // Appointments returns the scheduler's loaded appointments, and the survey is
                // picked by its subject.
                var survey = BookingModule.Appointments(scheduler).Single(a => a.Subject == "Bridge survey");

                // Moves the edited booking to days 11 to 12, which overlaps bridge 1's booking for
                // days 10 to 12. A refused OK leaves the form open with DialogResult None, so
                // Cancel closes it and lets ShowEditForm return.
                Action<Form> moveOnto = form =>
                {
                    BookingModule.Find<DateEdit>(form, "startDateEdit").DateTime = Day(11);
                    BookingModule.Find<DateEdit>(form, "endDateEdit").DateTime = Day(12);
                    BookingModule.Click(form, "okButton");
                    if (form.DialogResult == DialogResult.None) BookingModule.Click(form, "cancelButton");
                };
                // shown holds one entry per message box raised while the form was open. Key is
                // what the assertion compares against the message.
                var shown = MessageBoxes.Capture(() => BookingModule.Answer(
                    () => BookingModule.Find<SchedulerControl>(scheduler, "schedulerControl").ShowEditForm(survey), moveOnto));
                Assert.Equal("The asset has been booked out", shown.Single().Key);
                // A new UnitOfWork reads the stored row, which shows that the refused move left
                // the survey starting on day 20.
                Assert.Equal(Day(20), new XPCollection<Booking>(new UnitOfWork()).Single(b => b.Subject == "Bridge survey").Start);

                // a clash within a single day, 10:00 to 12:00 over an inspection from 9:00 to 17:00
                shown = MessageBoxes.Capture(() => BookingModule.Answer(
                    () => BookingModule.Find<SchedulerControl>(scheduler, "schedulerControl").ShowEditForm(survey), form =>
                    {
                        // The date edits set the day and the time edits set the hour, so both must
                        // be filled to give a span inside one day.
                        BookingModule.Find<DateEdit>(form, "startDateEdit").DateTime = Day(40);
                        BookingModule.Find<TimeEdit>(form, "startTimeEdit").Time = Day(40).AddHours(10);
                        BookingModule.Find<DateEdit>(form, "endDateEdit").DateTime = Day(40);
                        BookingModule.Find<TimeEdit>(form, "endTimeEdit").Time = Day(40).AddHours(12);
                        BookingModule.Click(form, "okButton");
                        if (form.DialogResult == DialogResult.None) BookingModule.Click(form, "cancelButton");
                    }));
                // Only one message was shown, so the Cancel that followed went through without
                // further prompts.
                Assert.Equal("The asset has been booked out", shown.Single().Key);

                // a book-out date needs the qualifications checked
                var hire = BookingModule.Appointments(scheduler).Single(a => a.Subject == "Footbridge hire");
                shown = MessageBoxes.Capture(() => BookingModule.Answer(
                    () => BookingModule.Find<SchedulerControl>(scheduler, "schedulerControl").ShowEditForm(hire), form =>
                    {
                        // The first OK has a book-out date but an unticked qualification box and
                        // is refused. Ticking the box lets the second OK save.
                        BookingModule.Find<DateEdit>(form, "outDetailsDateEdit").DateTime = Day(30);
                        BookingModule.Click(form, "okButton");
                        BookingModule.Find<CheckEdit>(form, "outDetailQualificationCheckEdit").Checked = true;
                        BookingModule.Click(form, "okButton");
                    }));
                // One message only, so the second OK was accepted.
                Assert.Equal("Qualification not checked", shown.Single().Key);

                // the same time for the other bridge is free
                shown = MessageBoxes.Capture(() => BookingModule.Answer(
                    () => BookingModule.Find<SchedulerControl>(scheduler, "schedulerControl").ShowEditForm(BookingModule.Appointments(scheduler).Single(a => a.Subject == "Footbridge hire")), moveOnto));
                // No message at all: the move was accepted on the first OK.
                Assert.Empty(shown);
                var saved = new XPCollection<Booking>(new UnitOfWork()).Single(b => b.Subject == "Footbridge hire");
                Assert.Equal(Day(11), saved.Start);
                // The saved row keeps both edits: the new start from this dialog, and the book-out
                // date and ticked qualification from the previous one.
                Assert.Equal(Day(30), saved.OutDetailDate);
                Assert.True(saved.OutDetailAppropriateQualificationsChecked);
            }
        }

        [Fact]
        public void AWeeklyBookingMadeInTheBookingFormRecursEveryWeek()
        {
            using (var module = new BookingModule())
            {
                var scheduler = module.Open<BookingManagementMainForm>("Bookings");
                // The booking form is answered first. Its recurrence button opens a second modal,
                // which Answer hands to the second answer on a later poll. Only after that dialog
                // closes does the booking form's OK click run.
                BookingModule.Answer(() => scheduler.Controls.OfType<ToolStrip>().Single().Items["newBookingButton"].PerformClick(),
                    form =>
                    {
                        BookingModule.Find<TextEdit>(form, "subjectTextEdit").Text = "Weekly hire";
                        BookingModule.Find<DateEdit>(form, "startDateEdit").DateTime = Day(0);
                        BookingModule.Click(form, "recurrenceButton");
                        BookingModule.Click(form, "okButton");
                    },
                    recurrence =>
                    {
                        // In control order, combos[0] is the recurrence type and combos[1] the
                        // range.
                        var combos = recurrence.Controls.OfType<ComboBox>().ToList();
                        combos[0].SelectedItem = RecurrenceType.Weekly;
                        combos[1].SelectedItem = RecurrenceRange.OccurrenceCount;
                        // The second NumericUpDown is set to 4 occurrences.
                        recurrence.Controls.OfType<NumericUpDown>().ElementAt(1).Value = 4;
                        recurrence.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                    });

                // read back from the store
                scheduler.Controls.OfType<ToolStrip>().Single().Items["refreshButton"].PerformClick();
                // Four weekly occurrences from Day(0) give days 0, 7, 14 and 21, all Mondays.
                Assert.Equal(new[] { Day(0), Day(7), Day(14), Day(21) }, BookingModule.Appointments(scheduler).Select(a => a.Start));
                // There is still a single stored booking, with ID 1. The occurrences come from its
                // recurrence, not from extra rows.
                Assert.Equal(1, new XPCollection<Booking>(new UnitOfWork()).Single().ID);
            }
        }

        [Fact]
        public void TheBookingFormsAssetButtonPicksAHallFromTheAssetSearch()
        {
            using (var module = new BookingModule())
            {
                var scheduler = module.Open<BookingManagementMainForm>("Bookings");
                string asset = null, category = null, segment = null;
                BookingModule.Answer(() => scheduler.Controls.OfType<ToolStrip>().Single().Items["newBookingButton"].PerformClick(),
                    form =>
                    {
                        BookingModule.Find<TextEdit>(form, "subjectTextEdit").Text = "Hall hire";
                        BookingModule.Find<DateEdit>(form, "startDateEdit").DateTime = Day(0);
                        var assetEdit = BookingModule.Find<ButtonEdit>(form, "assetIDTextEdit");
                        // Clicking the ButtonEdit's first button opens the asset search modally,
                        // and that search is handed to the second answer.
                        assetEdit.PerformClick(assetEdit.Properties.Buttons[0]);
                        // These are read after the search has closed, so they show what the pick
                        // filled into the form.
                        asset = assetEdit.Text;
                        category = BookingModule.Find<TextEdit>(form, "assignedAssetCategoryTextEdit").Text;
                        segment = BookingModule.Find<TextEdit>(form, "segmentAmenityTextEdit").Text;
                        BookingModule.Click(form, "okButton");
                    },
                    search =>
                    {
                        try
                        {
                            // Switches the search to the Halls category before searching.
                            BookingModule.Descendants(search).OfType<LookUpEdit>().Single().EditValue = "Halls";
                            BookingModule.Descendants(search).OfType<SimpleButton>().Single(b => b.Text == "Search").PerformClick();
                            var found = (GridView)BookingModule.Descendants(search).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
                            // Focuses the row whose assetID is H2. Single fails if that asset is
                            // missing or listed twice.
                            found.FocusedRowHandle = Enumerable.Range(0, found.DataRowCount).Single(row => (string)found.GetRowCellValue(row, "assetID") == "H2");
                            BookingModule.Descendants(search).OfType<SimpleButton>().Single(b => b.Text == "Select").PerformClick();
                        }
                        finally { search.Close(); } // closed by the pick; left open by a failure
                    });

                // H2 is Scout Hall in segment Riverside. The category box shows the display name,
                // not the key "Halls".
                Assert.Equal(new[] { "H2", "Community Halls", "Riverside" }, new[] { asset, category, segment });
                var saved = new XPCollection<Booking>(new UnitOfWork()).Single();
                // The stored booking keeps the category key and uniqueID 2, alongside the asset
                // ID.
                Assert.Equal(new object[] { "Halls", 2, "H2" }, new object[] { saved.AssetCategory, saved.AssetUniqueId, saved.AssetID });
            }
        }

        [Fact]
        public void TheListReportsPickTheLateReturnsAndTheBookingsStartingWithin24Hours()
        {
            using (var module = new BookingModule())
            {
                // A single now is used for every booking, so all the offsets are measured from the
                // same instant.
                var now = DateTime.Now;
                // Late was booked out 5 days ago, was due back 2 days ago, and was never returned.
                // The next three bookings are each missing one of those conditions: returned,
                // never out, or not yet due.
                module.Save("Late", now.AddDays(-5), now.AddDays(-2), 1, bookedOut: now.AddDays(-5));
                module.Save("Returned", now.AddDays(-5), now.AddDays(-2), 1, bookedOut: now.AddDays(-5), returned: now.AddDays(-1));
                module.Save("Never out", now.AddDays(-5), now.AddDays(-2), 2);
                module.Save("Out till later", now.AddDays(-1), now.AddDays(3), 2, bookedOut: now.AddDays(-1));
                // Soon starts in 2 hours, the only start within the next 24 hours. Next week
                // starts in 3 days, and the others have already started.
                module.Save("Soon", now.AddHours(2), now.AddDays(1), 1);
                module.Save("Next week", now.AddDays(3), now.AddDays(4), 1);
                var reports = module.Open<BookingListReportXtraForm>("List Reports");

                // Of the six bookings, only Late is overdue without a return, and only Soon starts
                // within 24 hours.
                Assert.Equal(new[] { "Late" }, Listed(reports, "Late Return"));
                Assert.Equal(new[] { "Soon" }, Listed(reports, "Asset Booking Starts (24 hrs)"));
            }
        }

        private static IEnumerable<string> Listed(Form reports, string report)
        {
            var combo = BookingModule.Find<ComboBoxEdit>(reports, "reportComboBoxEdit");
            // Selects the report by its text. Single fails if no item, or more than one, renders
            // as that text.
            combo.SelectedItem = combo.Properties.Items.Cast<object>().Single(item => item.ToString() == report);
            var view = (GridView)BookingModule.Find<DevExpress.XtraGrid.GridControl>(reports, "reportGridControl").MainView;
            // The report's rows are read in the grid's view order from its Subject column.
            return Enumerable.Range(0, view.DataRowCount).Select(row => (string)view.GetRowCellValue(row, "Subject")).ToList();
        }

        [Fact]
        public void TheAvailabilityCheckNamesTheAssetsAlreadyBookedOverTheBookingsTime()
        {
            using (var module = new BookingModule())
            {
                module.Save("Bridge works", Day(10), Day(12), 1);
                module.Save("Footbridge hire", Day(30), Day(31), 2);
                // Reads every Bridges row. DataAdapter.Fill opens and closes the unopened
                // connection itself.
                var bridges = new DataTable();
                using (var connection = module.Database.CreateConnection())
                {
                    var adapter = module.Database.CreateDataAdapter();
                    adapter.SelectCommand = connection.CreateCommand();
                    adapter.SelectCommand.CommandText = "SELECT * FROM Bridges";
                    adapter.Fill(bridges);
                }
                // Days 11 to 13 overlap BR1's booking (days 10 to 12) but not BR2's (days 30 to
                // 31).
                var booking = new Appointment(AppointmentType.Normal) { Start = Day(11), End = Day(13) };

                // Both bridges are offered as the assets to check against the booking's time.
                var form = new AssetAvailabilityCheckForm(module.Register, module.Register.GetAssetCategoryByIdentifier("Bridges"), bridges.Select(), booking, module.Database);
                form.Show();
                var availability = BookingModule.Find<LabelControl>(form, "availabilityLabelControl");
                Assert.EndsWith("already booked: BR1", availability.Text);

                // Unticking the first item, BR1, leaves only BR2, which is free over days 11 to
                // 13.
                BookingModule.Find<CheckedListBoxControl>(form, "assetsCheckedListBox").SetItemChecked(0, false);
                Assert.EndsWith("every asset ticked is available.", availability.Text);
                // The form was shown without the module's window, so it is disposed here.
                form.Dispose();
            }
        }

        [Fact]
        public void CreateWorkTicketIsRaisedWithTheBookingsAsset()
        {
            using (var module = new BookingModule())
            {
                module.Save("Footbridge hire", Day(30), Day(31), 2);
                var raised = new List<string>();
                // Each raised event is recorded as category/uniqueID.
                module.Manager.CreateWorkTicket += (category, uniqueID) => raised.Add(category + "/" + uniqueID);
                var scheduler = module.Open<BookingManagementMainForm>("Bookings");

                BookingModule.Answer(() => BookingModule.Find<SchedulerControl>(scheduler, "schedulerControl").ShowEditForm(BookingModule.Appointments(scheduler).Single()),
                    form =>
                    {
                        // The button raises the event with the booking's asset, and Cancel closes
                        // the form without saving.
                        BookingModule.Click(form, "createWorkTicketButton");
                        BookingModule.Click(form, "cancelButton");
                    });
                // Raised exactly once, for bridge 2 in Bridges.
                Assert.Equal(new[] { "Bridges/2" }, raised);
            }
        }

        [Fact]
        public void TheBookingDetailsPrintListsTheBookingsDetails()
        {
            using (var module = new BookingModule())
            {
                var booking = module.Save("Footbridge hire", Day(30), Day(31), 2, bookedOut: Day(30));
                // Set after the commit and not saved. The report reads it from the object it is
                // given.
                booking.JobNumber = "J-17";

                // The report's data source is a table of Detail/Value rows. ToDictionary throws if
                // a Detail name appears twice, and "as string" yields null for a non-string value.
                var details = (DataTable)new BookingDetailsReport(booking).DataSource;
                var values = details.Rows.Cast<DataRow>().ToDictionary(row => (string)row["Detail"], row => row["Value"] as string);
                Assert.Equal("BR2", values["Asset ID"]);
                Assert.Equal("Bridges", values["Asset Category"]);
                Assert.Equal("J-17", values["Job Number"]);
                // Only its presence is checked, since the date's text depends on the culture's
                // format.
                Assert.False(string.IsNullOrEmpty(values["Book Out Date"]));
            }
        }

        [Fact]
        public void AManagerWithoutTheAssetRegisterIsRefused()
        {
            // A database with no tables is enough here, because the register check fails before
            // any table is needed.
            var database = BookingModule.CreateDatabase();
            // The constructor reports a null register as a NullReferenceException that carries its
            // own message.
            var e = Assert.Throws<NullReferenceException>(() => new BookingManager(new Form(), null, null, null, database));
            Assert.Equal("Asset register service is not initialized in booking module", e.Message);
        }

        [Fact]
        public void ABookingsLabelFollowsItsBookOutAndReturnAndAnUnknownAssetShowsNA()
        {
            using (var module = new BookingModule())
            {
                var now = DateTime.Now;
                // LabelId follows the book-out state against now. It is 0 when the booking is not
                // booked out or has no asset, 1 when booked out ahead of its start, 2 when out
                // during its time, 3 when past its end without a return, and 4 once returned.
                Assert.Equal(0, module.Save("Not out", now.AddDays(-3), now.AddDays(-2), 1).LabelId);
                Assert.Equal(0, module.Save("No asset", now, now.AddDays(1), 0, bookedOut: now).LabelId);
                Assert.Equal(2, module.Save("Out today", now, now.AddDays(1), 1, bookedOut: now).LabelId);
                Assert.Equal(1, module.Save("Out ahead", now.AddDays(2), now.AddDays(3), 1, bookedOut: now).LabelId);
                Assert.Equal(3, module.Save("Overdue", now.AddDays(-3), now.AddDays(-2), 1, bookedOut: now.AddDays(-3)).LabelId);
                Assert.Equal(4, module.Save("Returned", now.AddDays(-3), now.AddDays(-2), 1, bookedOut: now.AddDays(-3), returned: now).LabelId);

                var unknown = new Booking(new UnitOfWork());
                // Culverts is not a category of the register, so the asset ID falls back to N/A.
                unknown.AssignAsset("Culverts", 7);
                Assert.Equal("N/A", unknown.AssetID);
            }
        }

        private class BridgeAssetsIndex : MyData.Components.Component.IAssetIndexParser
        {
            public IDictionary<string, MyData.Components.AssetRegister.Data.Metadata.IAssetCategoryMetadata> GenerateAssetDictionary()
            {
                // The Bridges metadata under a key, "BridgeAssets", that differs from its table
                // name.
                return new Dictionary<string, MyData.Components.AssetRegister.Data.Metadata.IAssetCategoryMetadata> { { "BridgeAssets", Category.Bridges() } };
            }
        }

        [Fact]
        public void ABookingLoadsItsAssetOfACategoryNamedOtherThanItsTable()
        {
            using (var module = new BookingModule())
            {
                // The manager built over this register is not kept. The assertion below checks
                // that a booking still resolves its asset through the table name.
                new BookingManager(module.Window, null, new MyData.Components.Services.AssetRegisterService(new BridgeAssetsIndex()), null, module.Database);
                var booking = new Booking(new UnitOfWork());
                // Bridges here is the table name, and uniqueID 2 is BR2.
                booking.AssignAsset("Bridges", 2);
                Assert.Equal("BR2", booking.AssetID);
            }
        }

        [Fact]
        public void SavedBookingsAreNumberedInTurn()
        {
            using (var module = new BookingModule())
            {
                var first = module.Save("First", Day(1), Day(2), 1);
                var second = module.Save("Second", Day(3), Day(4), 2);
                // Booking IDs run from 1 in save order, even across different bridges.
                Assert.Equal(new[] { 1, 2 }, new[] { first.ID, second.ID });
            }
        }
    }
}
