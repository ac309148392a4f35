/*
 * Builds a booking module for UI tests. A new SQLite file gets the two category tables, some
 * shipped system tables and seed rows, and then XPO's schema update adds the booking tables. The
 * static managers (combo box items, valuation periods, financial years, XPO defaults) are pointed
 * at that file, and a BookingManager is registered and attached to a nav pane in a shown MDI
 * window. Tests seed bookings with Save, open screens with Open, and drive modal dialogs with
 * Answer, whose watcher thread posts each answer onto the dialog's own thread. The statics are
 * replaced on each construction, so the module built last is the one all code sees.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Cysalix.Data.Database;
using Cysalix.Data.Database.XPO;
using DevExpress.Xpo;
using DevExpress.XtraScheduler;
using MyData.BookingManagement;
using MyData.BookingManagement.Entity.XPO;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Tests.Shared;
using MyData.Util;

namespace MyData.BookingManagement.Tests
{
    /// <summary>
    /// The booking module as the program starts it: a BookingManager on an MDI window, the asset
    /// register of two categories (Bridges, Halls), their assets in a SQLite database (Mono's
    /// provider) where SQL Server would be, searched by the program's asset search service, the
    /// bookings (XPO) in the same database, in the table the install's XPO step makes.
    /// </summary>
    internal sealed class BookingModule : IDisposable
    {
        /// <summary>
        /// IsMdiContainer is required because Open looks for the opened screens among
        /// Window.MdiChildren. The window is also the first argument given to the BookingManager.
        /// </summary>
        public readonly Form Window = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };
        /// <summary>
        /// Built over the nested Index, so the register knows exactly two categories, keyed
        /// "Bridges" and "Halls". The same instance is handed to the valuation periods, the asset
        /// search and the manager.
        /// </summary>
        public readonly IAssetRegisterService Register = new AssetRegisterService(new Index());
        /// <summary>
        /// Set once in the constructor, before any other wiring, since everything after it reads
        /// this database.
        /// </summary>
        public readonly IDatabaseService Database;
        public readonly BookingManager Manager;
        /// <summary>
        /// Docked to the window's left. Open expects RegisterMainNavPane to have placed LinkLabels
        /// carrying the entries' texts somewhere beneath it.
        /// </summary>
        public readonly DevExpress.XtraNavBar.NavBarControl NavBar = new DevExpress.XtraNavBar.NavBarControl { Dock = DockStyle.Left, PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane };

        /// <summary>
        /// An in-code asset index. The register asks it for the category dictionary, and each call
        /// builds new Category objects.
        /// </summary>
        private class Index : IAssetIndexParser
        {
            public IDictionary<string, IAssetCategoryMetadata> GenerateAssetDictionary()
            {
                // The keys are the identifiers that AssignAsset and the asset search use. For
                // Halls the key differs from the display name, which is "Community Halls".
                return new Dictionary<string, IAssetCategoryMetadata> { { "Bridges", Category.Bridges() }, { "Halls", Category.Halls() } };
            }
        }

        /// <summary>
        /// Order matters here: the tables must exist before XPO's schema update, and the XPO
        /// default configuration must exist before any parameterless UnitOfWork. The statics must
        /// be set before the manager is built and its nav pane is filled.
        /// </summary>
        public BookingModule()
        {
            // Bridges has an extra zone column, and Halls has an invisible flag plus a
            // Halls_archived twin with _Timestamp. These match the fields that Category.Bridges
            // and Category.Halls declare. ValuationPeriods gets one period, ComboBoxItems gets one
            // option for the booking form's outDetailConditionMDCB, and Photos is created empty.
            Database = CreateDatabase(
                "CREATE TABLE Bridges (uniqueID INTEGER PRIMARY KEY, assetID TEXT, assetName TEXT, segmentID TEXT, assetClass TEXT, zone TEXT)",
                "INSERT INTO Bridges VALUES (1, 'BR1', 'Old Bridge', 'S1', 'Road Bridge', 'North')",
                "INSERT INTO Bridges VALUES (2, 'BR2', 'New Bridge', 'S2', 'Foot Bridge', 'South')",
                "CREATE TABLE Halls (uniqueID INTEGER PRIMARY KEY, assetID TEXT, assetName TEXT, segmentID TEXT, assetClass TEXT, invisible BIT)",
                "INSERT INTO Halls VALUES (1, 'H1', 'Town Hall', 'CBD', 'Hall', 0)",
                "INSERT INTO Halls VALUES (2, 'H2', 'Scout Hall', 'Riverside', 'Hall', 0)",
                "CREATE TABLE Halls_archived (uniqueID INTEGER, assetID TEXT, assetName TEXT, segmentID TEXT, assetClass TEXT, invisible BIT, _Timestamp DATETIME)",
                ShippedSchema.Table("ValuationPeriods"),
                "INSERT INTO ValuationPeriods VALUES (1, '2023-07-01 00:00:00', 0, NULL, NULL)",
                ShippedSchema.Table("ComboBoxItems"),
                "INSERT INTO ComboBoxItems VALUES ('BookingForm', 'outDetailConditionMDCB', 'SERVICEABLE')",
                ShippedSchema.Table("Photos"));
            // A short-lived connection of its own runs XPO's schema update for the persistent
            // classes in the booking assembly, adding their tables beside the asset tables.
            using (DbConnection connection = Database.CreateConnection())
            {
                connection.Open();
                XpoUtilities.UpdateDatabaseSchema(connection, typeof(BookingManager).Assembly);
            }
            // This connection is not disposed here. Parameterless UnitOfWork instances made later,
            // as in Save and in the tests' read-backs, depend on this default configuration.
            XpoUtilities.SetDefaultConfig(Database.CreateConnection());
            // The static instances below are replaced on every construction, so two live modules
            // would share whichever database was wired last.
            Cysalix.Data.ComboBox.Data.ComboBoxItemCollectionManager.CollectionManager = new Cysalix.Data.ComboBox.Data.ComboBoxItemCollectionManager(Database);
            ValuationPeriodManager.Instance = new ValuationPeriodManager(Database);
            // Initialise takes the register, which its field initialiser has already built.
            ValuationPeriodManager.Instance.Initialise(Register);
            FinancialYearHelper.Instance = new FinancialYearHelper(Database);
            // The second argument is null. The asset search is built over the same register and
            // database, so it finds the Bridges and Halls rows seeded above.
            Manager = new BookingManager(Window, null, Register, new AssetSearchService(Register, Database), Database);
            // Removing any earlier registration under this name first lets each new module put its
            // own manager in place.
            AppToolKit.GetInstance().UnregisterComponent("MyData.BookingManagement.BookingManager");
            AppToolKit.GetInstance().RegisterComponent("MyData.BookingManagement.BookingManager", Manager);
            // The nav bar must be in the window before the manager fills it.
            Window.Controls.Add(NavBar);
            Manager.RegisterMainNavPane(NavBar);
            // Shown last, so the window and its controls have handles before tests click them.
            Window.Show();
        }

        /// <summary>
        /// Makes a new database file and runs the statements in the given order on one connection.
        /// A CREATE TABLE must therefore precede its INSERTs. A failing statement throws out of
        /// here, and no service is returned. With no statements, the result is an empty database.
        /// </summary>
        internal static IDatabaseService CreateDatabase(params string[] sql)
        {
            // A new GUID in the file name keeps every call's data apart from every other's.
            var database = new DatabaseService("Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db")) { ProviderType = "Mono.Data.Sqlite" };
            using (DbConnection connection = database.CreateConnection())
            {
                connection.Open();
                foreach (var statement in sql)
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = statement;
                        command.ExecuteNonQuery();
                    }
                }
            }
            return database;
        }

        /// <summary>A stored booking of a bridge (none for 0).</summary>
        public Booking Save(string subject, DateTime start, DateTime end, int bridge, DateTime? bookedOut = null, DateTime? returned = null)
        {
            // Each save has its own unit of work, so bookings are committed one by one. Changes
            // made later to the returned object, such as JobNumber in the print test, are not
            // committed by Save.
            var unitOfWork = new UnitOfWork();
            var booking = new Booking(unitOfWork) { Subject = subject, Start = start, End = end, OutDetailDate = bookedOut, InDetailDate = returned };
            // bridge is a uniqueID of the Bridges table (1 is BR1, 2 is BR2). Zero or less leaves
            // the booking without an asset.
            if (bridge > 0)
                booking.AssignAsset("Bridges", bridge);
            unitOfWork.CommitChanges();
            return booking;
        }

        /// <summary>The module's screen of the given kind, opened from its nav pane entry.</summary>
        public T Open<T>(string navItem) where T : Form
        {
            // Single throws if no link, or more than one link, has exactly this text.
            var link = Descendants(NavBar).OfType<LinkLabel>().Single(label => label.Text == navItem);
            // OnLinkClicked is protected, so it is called by reflection with the label's first
            // link. This raises LinkClicked as a user's click would.
            typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
            // Lets the messages posted while the screen opens run, so the new MDI child exists
            // before the lookup below.
            Application.DoEvents();
            // Single fails unless exactly one MDI child of type T is open.
            return Window.MdiChildren.OfType<T>().Single();
        }

        /// <summary>
        /// Only the window is disposed. The database file and the static managers stay as they are
        /// until the next module replaces them.
        /// </summary>
        public void Dispose()
        {
            Window.Dispose();
        }

        /// <summary>
        /// Walks the tree depth first, listing each child before its own children. A panel holding
        /// a button yields the panel, then the button, then the panel's next sibling.
        /// </summary>
        public static IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }

        /// <summary>
        /// Controls.Find with true searches every depth by Name. Single throws when the name is
        /// missing or used twice.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        /// <summary>The scheduler's appointments and occurrences over the year around today.</summary>
        public static List<Appointment> Appointments(Form form)
        {
            // The window runs from one year before today to one year after, so a booking outside
            // it is not returned. The Day(n) offsets used by the tests fall well inside.
            return Find<SchedulerControl>(form, "schedulerControl").Storage.GetAppointments(DateTime.Today.AddYears(-1), DateTime.Today.AddYears(1)).ToList();
        }

        /// <summary>
        /// Runs code that shows forms modally and hands each such form (message boxes aside), in
        /// the order they open, to the next answer, run on the form's own thread as a user would
        /// act on it.
        /// </summary>
        public static void Answer(Action action, params Action<Form>[] answers)
        {
            // Records every modal form seen, including those beyond the supplied answers, so no
            // form is handled twice. Only the watcher thread touches it.
            var answered = new HashSet<Form>();
            var next = 0;
            // Read and written with Volatile, because the calling thread sets it while the watcher
            // polls it.
            var done = false;
            var watcher = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    // Polls every 100 ms. A dialog is therefore answered up to about a tenth of a
                    // second after it opens.
                    Thread.Sleep(100);
                    try
                    {
                        // Application.OpenForms can change while it is being enumerated. The catch
                        // below skips that pass and tries again on the next poll.
                        foreach (Form form in Application.OpenForms)
                        {
                            // Skips forms that are not modal, have no handle yet, were already
                            // handled, or are message boxes, which MessageBoxes.Capture deals with
                            // instead.
                            if (!form.Modal || !form.IsHandleCreated || answered.Contains(form) || form.GetType().FullName.StartsWith("System.Windows.Forms.MessageBox")) continue;
                            answered.Add(form);
                            // A modal form beyond the given answers is marked as seen but left
                            // alone, so it stays open until the action's own code closes it.
                            if (next < answers.Length)
                            {
                                var answer = answers[next++];
                                // BeginInvoke posts the answer onto the form's thread and returns
                                // at once. The form's modal loop then runs it, and the watcher is
                                // not blocked.
                                form.BeginInvoke((Action)(() => answer(form)));
                            }
                            // Only one form is taken per pass. A dialog that an answer opens, such
                            // as the recurrence dialog, is found on a later poll and gets the next
                            // answer.
                            break;
                        }
                    }
                    catch (InvalidOperationException) { } // the list changed while it was read
                }
            }) { IsBackground = true };
            // action runs on the calling thread, whose modal loops pump the posted answers.
            watcher.Start();
            // done is set in finally, so the watcher stops even if action throws. Join waits for
            // its last pass to finish.
            try { action(); }
            finally { Volatile.Write(ref done, true); watcher.Join(); }
        }
    }
}

namespace MyData.BookingManagement.Tests
{
    /// <summary>An asset category of the register as its metadata gives it: a table and the name shown.</summary>
    internal class Category : MyData.Components.Metadata, IAssetCategoryMetadata
    {
        /// <summary>
        /// Bridges gets the shared fields plus zone, matching the Bridges table's extra column.
        /// </summary>
        public static Category Bridges() { return Fields("Bridges", "Bridges", "zone"); }

        /// <summary>
        /// A category with the register's fields that the asset search and the booking form read, its
        /// key auto-numbered as the DB XML parser gives every category's uniqueID (the booking form's
        /// fill of segmentID alone leaves the key to the auto-number).
        /// </summary>
        public static Category Halls()
        {
            // The display name differs from the table name, which lets tests tell the two apart.
            // The invisible field is a bool, matching the Halls table's BIT column.
            var c = Fields("Halls", "Community Halls");
            ((MyData.Metadata.DataMetadata)c.DataMetadata).AddField(new MyData.Metadata.FieldItem("invisible", typeof(bool)));
            return c;
        }

        /// <summary>
        /// Builds the key first: uniqueID, an auto-numbered int primary key. Then come the four
        /// string fields both tables share, then any extra names. All strings are 50-character
        /// fields, so Fields("Bridges", "Bridges", "zone") gives uniqueID, assetID, assetName,
        /// segmentID, assetClass, zone.
        /// </summary>
        private static Category Fields(string table, string name, params string[] more)
        {
            var c = new Category();
            var data = (MyData.Metadata.DataMetadata)c.DataMetadata;
            data.TableName = table;
            c.UIMetadata.DisplayName = name;
            data.AddField(new MyData.Metadata.FieldItem("uniqueID", typeof(int), isPrimary: true, isAuto: true));
            foreach (var field in new[] { "assetID", "assetName", "segmentID", "assetClass" }.Concat(more))
                data.AddField(new MyData.Metadata.FieldItem(field, typeof(string), fieldSize: 50));
            return c;
        }
        /// <summary>
        /// These give a category with no valuation outputs or report fields (both null), where no
        /// valuation component counts as empty and metre support is off.
        /// </summary>
        public IEnumerable<MyData.Components.AssetRegister.ValuationComponentDescriptor> ValuationOutputs { get { return null; } }
        public bool IsEmptyValuationComponent(System.Data.DataRow original, MyData.Components.AssetRegister.ValuationComponentDescriptor d) { return false; }
        public IEnumerable<ReportField> ReportFields { get { return null; } }
        public bool IsPmMetreSupported { get { return false; } }
    }
}
