using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Cysalix.Common.ApplicationCustomization;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Data.Database;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using MyData.Admin.AutoPatches;
using MyData.Admin.InstallProgress;
using MyData.ApplicationCustomization;
using MyData.BookingManagement.Entity.XPO;
using MyData.Components.ApplicationCustomization;
using MyData.Components.GIS;
using MyData.Components.Layout;
using MyData.Components.Component;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.LoggingProgressControl;
using MyData.Components.Search;
using MyData.Components.TreeView;
using MyData.Core;
using MyData.Core.Preferences;
using MyData.Core.Version;
using MyData.Core.WebProtocol;
using MyData.GIS;
using MyData.MyWork;
using MyData.MyWork.Controls;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Toolkit;
using MyData.ServiceLoader;
using MyData.SplashScreen;
using MyData.Tests.Shared;
using MyData.Util;
using Unity;
using Xunit;

namespace MyData.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// The main window behind the start (see WithMainWindow). Each module
        /// the descriptor turns on adds its nav pane group, and an entry opens its screen.
        /// </summary>
        [Fact]
        public void TheMainWindowShowsEachModulesNavigationPane()
        {
            WithMainWindow(window =>
            {
                var navBar = All(window).OfType<NavBarControl>().First();
                var groups = navBar.Groups.Cast<NavBarGroup>().Select(group => group.Caption).ToList();
                Assert.Contains("Booking Management", groups);
                Assert.Contains("Sustainability", groups);
                Assert.Contains("Strategic Maintenance Planning", groups);
                // the shipped register's Fleet category: the fleet module is made, its reports offered
                // under Reports > Asset Specific
                Assert.Contains("Fleet And Plant", groups);
                Assert.True(MenuItem(window, "assetSpecificReportToolStripMenuItem").Available);
                var fleetReports = (ToolStripMenuItem)Assert.Single(MenuItem(window, "assetSpecificReportToolStripMenuItem").DropDownItems.Cast<ToolStripItem>(), item => item.Text == "Fleet And Plant");
                Assert.Contains(fleetReports.DropDownItems.Cast<ToolStripItem>(), item => item.Text == "Replacement Program");

                // a module's nav pane entry opens its screen in the main window
                navBar.ActiveGroup = navBar.Groups.Cast<NavBarGroup>().Single(group => group.Caption == "Booking Management");
                Application.DoEvents();
                Assert.NotEqual("Booking List Reports", window.ActiveMdiChild.Text);
                Click(All(navBar).OfType<LinkLabel>().Single(label => label.Text == "List Reports"));
                Assert.Equal("Booking List Reports", window.ActiveMdiChild.Text);

                // choosing the Manual Management group shows its manuals' documents form, maximised; each
                // link shows its own form, and the manuals' link the same form again
                navBar.ActiveGroup = navBar.Groups.Cast<NavBarGroup>().Single(group => group.Caption == "Manual Management");
                Application.DoEvents();
                var manuals = window.ActiveMdiChild;
                Assert.Equal("Manuals and Catalogues", manuals.Text);
                Assert.Equal(FormWindowState.Maximized, manuals.WindowState);
                Click(All(navBar).OfType<LinkLabel>().Single(label => label.Text == "Data Forms"));
                Assert.Equal("Data Forms", window.ActiveMdiChild.Text);
                Click(All(navBar).OfType<LinkLabel>().Single(label => label.Text == "Manuals and Catalogues"));
                Assert.Same(manuals, window.ActiveMdiChild);

                // the Help menu's View Licence shows the licence in force: none, as the start found
                Assert.StartsWith("Not found", Dialog(MenuItem(window, "toolStripMenuItemLicence"), "View Licence",
                                                      licence => All(licence).OfType<Label>().Single(label => label.Name == "statusLabel").Text));
                // a report's menu item shows its screen: Field Time Range (modal), PM Due (owned by the window)
                Assert.NotNull(Dialog(MenuItem(window, "fieldTimeRangeReportToolStripMenuItem"), "Field Time Range Report", report => report.Text));
                MenuItem(window, "pMDueReportToolStripMenuItem").PerformClick();
                Assert.Contains(window.OwnedForms, form => form.GetType().Name == "SelectPMItemOverdueReportForm");

                // Check for Update reads the definition the config's UpdateDefinitionUrl names (the test's
                // config: a file of the current folder) and offers its newer version by name
                string folder = Environment.CurrentDirectory;
                Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
                try
                {
                    new XElement("Root", new XElement("VersionId", "99.1.0.0"), new XElement("VersionName", "myData 99.1"),
                                 new XElement("ProductLink", "http://127.0.0.1/"), new XElement("CommentLink", "")).Save("UpdateDefinition.xml");
                    var shown = MessageBoxes.Capture(() => MenuItem(window, "checkForUpdateToolStripMenuItem").PerformClick());
                    Assert.StartsWith("myData 99.1 (version 99.1.0.0) is available.", shown.Single().Value);
                }
                finally
                {
                    Environment.CurrentDirectory = folder;
                }
            });
        }

        /// <summary>
        /// Service Tools > Get Patch SQL lists every patch the program knows and shows the SQL of the
        /// one focused (the first).
        /// </summary>
        [Fact]
        public void GetPatchSqlListsThePatches()
        {
            WithMainWindow(window => Assert.Equal(new RequiredPatches(null, null).Patches.Count() + " patches, SQL shown",
                Dialog(MenuItem(window, "getPatchSQLToolStripMenuItem"), "Retrieve Patch SQL", form =>
                    ((ColumnView)All(form).OfType<GridControl>().Single().MainView).RowCount + " patches, " +
                    (All(form).OfType<RichTextBox>().Single().Text.Length > 0 ? "SQL shown" : "no SQL"))));
        }

        /// <summary>
        /// The start loads the licensed GIS plug-ins beside the program (here the Generic one): Integration
        /// &amp; GIS lists its product, and an instance marked there as an integration gets its toolbar button.
        /// </summary>
        [Fact]
        public void TheLicensedGisPluginsAreOfferedAndAnIntegrationGetsItsToolbarButton()
        {
            // the plug-ins' settings live under the configuration's shared directory
            string shared = GisUnitOfWorkHelper.SharedDirectoryPath;
            GisUnitOfWorkHelper.SharedDirectoryPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                WithMainWindow(window =>
                {
                    Assert.Equal("bralaTro Connect", Dialog(MenuItem(window, "configureGisProductsToolStripMenuItem"), "GIS Configuration", wizard =>
                    {
                        var products = All(wizard).OfType<ListBox>().Single(list => list.Name == "lstProducts");
                        var configuration = (GISConfigurationWizard)wizard;
                        configuration.AddInstance();
                        All(wizard).OfType<CheckBox>().Single(check => check.Name == "chkIntegration").Checked = true;
                        configuration.ApplyInstance();
                        return string.Join(", ", products.Items.Cast<object>());
                    }));
                    Assert.Contains(All(window).OfType<ToolStrip>().SelectMany(strip => strip.Items.Cast<ToolStripItem>()),
                                    item => item.Name == "New bralaTro Connect" && (string)item.Tag == "bralaTro Connect");
                });
            }
            finally
            {
                GisUnitOfWorkHelper.SharedDirectoryPath = shared;
            }
        }

        /// <summary>
        /// On a site without SSAS (the example configuration), both SSAS report items answer that SSAS is
        /// not configured.
        /// </summary>
        [Fact]
        public void TheSsasReportsReportThatSsasIsNotConfigured()
        {
            WithMainWindow(window =>
            {
                foreach (string item in new[] { "reconciledSSASReportToolStripMenuItem", "closingDifferenceSSASReportToolStripMenuItem" })
                {
                    var shown = MessageBoxes.Capture(() => MenuItem(window, item).PerformClick());
                    Assert.EndsWith("Error: SSAS hass not configured.", Assert.Single(shown).Value);
                }
            });
        }

        /// <summary>
        /// Strategic Maintenance Planning > Overview > Customer Request: a column the user hides in the list
        /// is hidden again when the program starts next time and the list opens (the list saves its layout
        /// on each change, in the user's own folder, and loads it as it opens).
        /// </summary>
        [Fact]
        public void AColumnHiddenInAWorkListStaysHiddenWhenTheListOpensAgain()
        {
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // a new user's own folder, where the layouts are kept
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            try
            {
                Func<MainWindow, GridView> customerRequests = window =>
                {
                    var navBar = All(window).OfType<NavBarControl>().First();
                    navBar.ActiveGroup = navBar.Groups.Cast<NavBarGroup>().Single(group => group.Caption == "Strategic Maintenance Planning");
                    Application.DoEvents();
                    Click(All(navBar).OfType<LinkLabel>().Single(label => label.Text == "Customer Request"));
                    return All(window.ActiveMdiChild).OfType<GridControl>().Select(grid => grid.MainView).OfType<GridView>()
                        .Single(view => view.ViewCaption == "Customer Request Grid View");
                };
                string hidden = null;
                WithMainWindow(window =>
                {
                    var column = customerRequests(window).Columns.Cast<GridColumn>().First(c => c.Visible);
                    hidden = column.FieldName;
                    column.Visible = false;
                });
                // the list's layout is loaded with nothing logged of a failure
                var log = new MemoryAppender();
                var logger = (Logger)LogManager.GetLogger(typeof(ViewLayoutManager)).Logger;
                logger.AddAppender(log);
                logger.Repository.Configured = true;
                try
                {
                    WithMainWindow(window => Assert.False(customerRequests(window).Columns[hidden].Visible, hidden + " shown"));
                    Assert.Empty(log.GetEvents().Select(e => e.RenderedMessage));
                }
                finally
                {
                    logger.RemoveAppender(log);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// The log as the shipped MyData.exe.config configures it (as in every main window test): an event logged
        /// on a worker thread (as an import's) reaches the main window's status bar, the appender handing it to the
        /// window's thread. A window thread deadlocked on the appender's lock fails the test (see Bounded).
        /// </summary>
        [Fact]
        public void ALogEventOfAWorkerThreadReachesTheStatusBar()
        {
            WithMainWindow(window =>
            {
                var worker = new System.Threading.Thread(() => LogManager.GetLogger(typeof(MainWindowTests)).Info("UpdateBatchSize is not supported."));
                Bounded(() =>
                {
                    worker.Start();
                    while (!worker.Join(10)) Application.DoEvents();
                    Application.DoEvents();
                });
                Assert.Equal("UpdateBatchSize is not supported.", All(window).OfType<StatusStrip>().SelectMany(strip => strip.Items.Cast<ToolStripItem>())
                                                                               .Single(item => item.Name == "tssStatusLabelInfo").Text);
            });
        }

        /// <summary>
        /// Runs a job on the window thread, so that a deadlock fails the test, not hangs it: the thread is interrupted
        /// after 30 s; one waiting where no interrupt reaches it (log4net takes its locks in finally blocks) ends the run.
        /// </summary>
        /// <summary>
        /// Delete Asset Category Data's Delete, enabled as Yes to Continue's confirmation does; the progress
        /// window is closed once the worker has told its end and reset the view. Returns the first message box.
        /// </summary>
        private static string Delete(Form view)
        {
            var delete = All(view).OfType<SimpleButton>().Single(button => button.Name == "btnDelete");
            var info = All(view).Single(control => control.Name == "lblInfo");
            delete.Enabled = true;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    var progress = Application.OpenForms.OfType<RichProgressDialogueWithLogger>().FirstOrDefault(form => form.Visible);
                    if (progress == null || info.Text != "Please select an Asset Category you want to delete the data.") return;
                    timer.Stop();
                    progress.Close();
                };
                timer.Start();
                return MessageBoxes.Capture(() => Bounded(delete.PerformClick)).First().Key;
            }
        }

        private static void Bounded(Action job)
        {
            var windowThread = System.Threading.Thread.CurrentThread;
            using (var done = new System.Threading.ManualResetEvent(false))
            {
                var watchdog = new System.Threading.Thread(() =>
                {
                    if (done.WaitOne(30000)) return;
                    windowThread.Interrupt();
                    if (done.WaitOne(5000)) return;
                    Environment.FailFast("Deadlocked: the window thread waits for good.");
                }) { IsBackground = true };
                watchdog.Start();
                try { job(); }
                finally { done.Set(); watchdog.Join(); }
            }
        }

        /// <summary>
        /// Tools > Delete Asset Category Data for Bridges, the optional items ticked, over rows of both example
        /// categories in each place the dialog names (the work-management items' tables as the install's XPO steps
        /// make them), run from its Delete button: the worker deletes under the progress window, whose appender
        /// goes once it closes; Bridges' rows and search profiles go, Fleet's stay, and the dialog reports success.
        /// </summary>
        [Fact]
        public void DeleteAssetCategoryDataDeletesTheCategorysDataOnly()
        {
            MDUtilities.MDPSharedDirPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            var places = new[] { "AssetManager.tableName", "Assessments.parentName", "Risks.parentName", "Treatments.parentName", "Taxation.parentName",
                                 "Documents.parentName", "Photos.parentName", "Indexation.categoryIdentifier", "ScalingRules.parentFormName",
                                 "WorkManagementAsset.AssetCategory", "PreventativeMaintenanceItem.AssetCategory", "Checklist.AssetCategory", "WorkActivity.AssetCategory",
                                 "WorkActivityAction.AssetCategory", "WorkActivityResourceItem.AssetCategory" }.Select(place => place.Split('.')).ToList();
            // the work-management XPO classes' tables (Oid key) are the install's
            var xpo = new[] { "WorkManagementAsset", "PreventativeMaintenanceItem", "Checklist", "WorkActivity", "WorkActivityAction", "WorkActivityResourceItem" };
            var sql = new[] { "Bridges", "Fleet" }.SelectMany((category, rule) => places.Select(place => xpo.Contains(place[0])
                        ? string.Format("INSERT INTO {0} (Oid, {1}) VALUES ('{2}', '{3}')", place[0], place[1], Guid.NewGuid(), category)
                        : string.Format("INSERT INTO {0} ({1}) VALUES ('{2}')", place[0], place[1], category))
                    .Concat(new[] {
                        string.Format("INSERT INTO {0} (uniqueID) VALUES (1)", category),
                        string.Format("INSERT INTO {0}_archived (uniqueID, _Timestamp) VALUES (1, '2024-06-30')", category),
                        string.Format("INSERT INTO ComboBoxItems VALUES ('{0}', 'zoneMDCB', 'North')", category),
                        string.Format("INSERT INTO AssetContacts (parentName, parentID, ContactType, contactID) VALUES ('{0}', 1, 'Owner', 'C1')", category),
                        string.Format("INSERT INTO SubAssets (parentName, parentUniqueID, childName, childUniqueID, type) VALUES ('{0}', 1, '{0}', 2, 0)", category),
                        string.Format("INSERT INTO ScalingRanges (ruleID, [min], [max]) VALUES ({0}, 0, 1)", rule + 1),
                        string.Format("INSERT INTO ScalingRaws (ruleID, rawValue) VALUES ({0}, 'North')", rule + 1) }))
                .Concat(new[] { "INSERT INTO SubAssets (parentName, parentUniqueID, childName, childUniqueID, type) VALUES ('Fleet', 1, 'Bridges', 1, 0)" })
                .ToArray();
            WithMainWindow((window, database) =>
            {
                foreach (var category in new[] { "Bridges", "Fleet" })
                {
                    var profile = new SearchProfile { SelectedAssetCategoryName = category };
                    Assert.True(SearchProfileHelper.CanSaveSearchProfile(profile, "Mine", SearchType.AdvancedSearch));
                    SearchProfileHelper.SaveSearchProfile(profile, "Mine", SearchType.AdvancedSearch);
                }

                var appenders = LogManager.GetRepository().GetAppenders();
                var shown = Dialog(MenuItem(window, "deleteAssetCategoryDataToolStripMenuItem"), "Delete Asset Category data", view =>
                {
                    var combo = All(view).OfType<ComboBoxEdit>().Single();
                    combo.SelectedItem = combo.Properties.Items.OfType<IAssetCategoryMetadata>().Single(category => category.Identifier == "Bridges");
                    foreach (var optional in All(view).OfType<CheckedListBoxControl>().Where(list => list.Name.StartsWith("clbOptional")))
                        for (int i = 0; i < optional.ItemCount; i++)
                        {
                            optional.SelectedIndex = i;
                            optional.SetItemChecked(i, true);
                            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(optional, new object[] { EventArgs.Empty });
                        }
                    return Delete(view);
                });
                Assert.Equal("Deletion Success", shown);
                Assert.Equal(appenders, LogManager.GetRepository().GetAppenders());

                Func<string, string> count = query => Query(database, "SELECT COUNT(*) FROM " + query);
                foreach (var place in places.Concat(new[] { new[] { "ComboBoxItems", "parentFormName" }, new[] { "AssetContacts", "parentName" }, new[] { "SubAssets", "parentName" } }))
                {
                    Assert.Equal(place[0] + ": 0, 1", string.Format("{0}: {1}, {2}", place[0], count(place[0] + " WHERE " + place[1] + " = 'Bridges'"), count(place[0] + " WHERE " + place[1] + " = 'Fleet'")));
                }
                Assert.Equal("0 0 0 0 0, 1 1 1 1 1", string.Join(" ", new[] { "Bridges", "Bridges_archived", "SubAssets WHERE childName = 'Bridges'", "ScalingRanges WHERE ruleID = 1", "ScalingRaws WHERE ruleID = 1" }.Select(count)) + ", " +
                                                     string.Join(" ", new[] { "Fleet", "Fleet_archived", "SubAssets WHERE childName = 'Fleet'", "ScalingRanges WHERE ruleID = 2", "ScalingRaws WHERE ruleID = 2" }.Select(count)));
                Assert.Equal(new[] { "Fleet" }, Directory.GetDirectories(Path.Combine(MDUtilities.MDPSharedDirPath, "SearchProfiles", "AdvancedSearch")).Select(Path.GetFileName));
            }, sql);
        }

        /// <summary>
        /// The same dialog: Delete, enabled by the confirmation for Fleet, is off again once Bridges is chosen;
        /// an optional item ticked and then unticked (Combo box Items) is not deleted with Bridges' data.
        /// </summary>
        [Fact]
        public void DeleteAssetCategoryDataAsksAgainForAnotherCategoryAndKeepsWhatIsUnticked()
        {
            WithMainWindow((window, database) =>
            {
                Dialog(MenuItem(window, "deleteAssetCategoryDataToolStripMenuItem"), "Delete Asset Category data", view =>
                {
                    var combo = All(view).OfType<ComboBoxEdit>().Single();
                    var delete = All(view).OfType<SimpleButton>().Single(button => button.Name == "btnDelete");
                    combo.SelectedItem = combo.Properties.Items.OfType<IAssetCategoryMetadata>().Single(category => category.Identifier == "Fleet");
                    delete.Enabled = true; // Yes to Continue's confirmation
                    combo.SelectedItem = combo.Properties.Items.OfType<IAssetCategoryMetadata>().Single(category => category.Identifier == "Bridges");
                    Assert.False(delete.Enabled);

                    var optional = All(view).OfType<CheckedListBoxControl>().Single(list => list.Name == "clbOptionalMyDataItems");
                    optional.SelectedIndex = 0;
                    foreach (bool tick in new[] { true, false })
                    {
                        optional.SetItemChecked(0, tick);
                        typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(optional, new object[] { EventArgs.Empty });
                    }
                    return Delete(view);
                });
                Assert.Equal("1, 0", Query(database, "SELECT COUNT(*) FROM ComboBoxItems WHERE parentFormName = 'Bridges'") + ", " + Query(database, "SELECT COUNT(*) FROM Bridges"));
            }, "INSERT INTO Bridges (uniqueID) VALUES (1)", "INSERT INTO ComboBoxItems VALUES ('Bridges', 'zoneMDCB', 'North')");
        }

        /// <summary>
        /// A refresh interval in the Variable Manager that is no number turns the main window's refresh off
        /// with a warning as the window loads, as one out of range does.
        /// </summary>
        [Fact]
        public void ARefreshIntervalThatIsNoNumberTurnsTheRefreshOffWithAWarning()
        {
            var shown = MessageBoxes.Capture(() => WithMainWindow((window, database) =>
                Assert.False(((Timer)typeof(MainWindow).GetField("Refreshtimer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(window)).Enabled),
                "INSERT INTO VariableManager VALUES ('Core.RefreshInterval', 'ten')"));
            Assert.Contains(shown, box => box.Key == "Invalid Refresh Time Interval");
        }

        /// <summary>
        /// A booking made in the booking form and a customer request saved from its detail screen are read
        /// back once the program's services start again on the same database; that start's main window load
        /// finds a bridge stored as a work-management asset through its asset lookup, over the table the
        /// install's XPO step made and XPO filled.
        /// </summary>
        [Fact]
        public void ABookingAndACustomerRequestSavedInTheirScreensAreReadBackWhenTheProgramStartsAgain()
        {
            DatabaseService database = Install("INSERT INTO Bridges (uniqueID, assetID, assetName) VALUES (7, 'BR-7', 'Mill Creek Bridge')");
            WithMainWindow(database, (window, db) =>
            {
                var navBar = All(window).OfType<NavBarControl>().First();
                navBar.ActiveGroup = navBar.Groups.Cast<NavBarGroup>().Single(group => group.Caption == "Booking Management");
                Application.DoEvents();
                Click(All(navBar).OfType<LinkLabel>().Single(label => label.Text == "Bookings"));
                var scheduler = window.ActiveMdiChild;
                Modal(() => scheduler.Controls.OfType<ToolStrip>().Single().Items["newBookingButton"].PerformClick(), form =>
                {
                    All(form).OfType<TextEdit>().Single(edit => edit.Name == "subjectTextEdit").Text = "Hall hire";
                    All(form).OfType<DateEdit>().Single(edit => edit.Name == "startDateEdit").DateTime = new DateTime(2030, 5, 6);
                    All(form).OfType<Button>().Single(button => button.Name == "okButton").PerformClick();
                });

                // Strategic Maintenance Planning > Customer Request, New: the request's screen, saved with Apply
                navBar.ActiveGroup = navBar.Groups.Cast<NavBarGroup>().Single(group => group.Caption == "Strategic Maintenance Planning");
                Application.DoEvents();
                Click(All(navBar).OfType<LinkLabel>().Single(label => label.Text == "Customer Request"));
                All(window.ActiveMdiChild).OfType<Button>().First(button => button.Name == "addNewButton").PerformClick();
                using (var form = Application.OpenForms.OfType<CustomerRequestDetailForm>().Single())
                {
                    All(form).OfType<BaseEdit>().Single(edit => edit.Name == "RequestTypeEdit").EditValue = "Pothole";
                    All(form).OfType<BaseEdit>().Single(edit => edit.Name == "RequestDescriptionEdit").EditValue = "Loose deck boards";
                    All(form).OfType<Button>().Single(button => button.Text == "Apply").PerformClick();
                }
                // the call centre's choice of a bridge stores it as a work-management asset
                MyWorkUtility.GetWorkManagementAsset(new UnitOfWork(), "Bridges", 7);
            });
            Assert.Equal("Hall hire, Pothole", Query(database, "SELECT (SELECT Subject FROM Booking) || ', ' || (SELECT RequestType FROM CustomerRequest)"));

            WithMainWindow(database, (window, db) =>
            {
                var booking = new XPCollection<Booking>(new UnitOfWork()).Single();
                Assert.Equal("Hall hire " + new DateTime(2030, 5, 6), booking.Subject + " " + booking.Start);
                var request = new XPCollection<CustomerRequest>(new UnitOfWork()).Single();
                Assert.Equal("Pothole: Loose deck boards", request.RequestType + ": " + request.RequestDescription);
                Assert.Equal("BR-7", MyWorkManager.AssetLookup["Bridges"][7].AssetID);
            });
        }

        /// <summary>
        /// Tools > Bulk Dispose over the shipped Bridges: a workbook disposing BR1 and BR2 runs past its
        /// preview to its end, both are disposed and hidden, and the change of their table is stamped in
        /// AssetManager, the table every asset write stamps (the blank install had none).
        /// </summary>
        [Fact]
        public void BulkDisposeOfTwoBridgesRunsToItsEndAndStampsTheirTablesChange()
        {
            WithMainWindow((window, database) =>
            {
                Assert.StartsWith("Finished", BulkDispose(window));
                Assert.Equal("BR1 Washed away, BR2 Demolished", Query(database,
                    "SELECT group_concat(assetID || ' ' || comments, ', ') FROM (SELECT assetID, comments FROM AssetDisposal JOIN Bridges ON parentID = uniqueID AND invisible = 1 ORDER BY assetID)"));
                Assert.Equal("1", Query(database, "SELECT COUNT(*) FROM AssetManager WHERE tableName = 'Bridges' AND lastUpdate IS NOT NULL"));
            }, TwoBridges);
        }

        /// <summary>
        /// The same on a database without the AssetManager table (one made before it shipped): the
        /// worker's failure is told on the wizard's last page, which then closes; nothing is disposed.
        /// </summary>
        [Fact]
        public void BulkDisposeThatFailsInItsWorkerSaysWhyOnItsLastPage()
        {
            WithMainWindow((window, database) =>
            {
                string end = BulkDispose(window);
                Assert.StartsWith("Bulk dispose failed", end);
                Assert.Contains("AssetManager", end);
                Assert.Equal("0", Query(database, "SELECT COUNT(*) FROM AssetDisposal"));
            }, TwoBridges.Concat(new[] { "DROP TABLE AssetManager" }).ToArray());
        }

        private static readonly string[] TwoBridges =
        {
            "INSERT INTO Bridges (uniqueID, assetID, assetName, invisible) VALUES (1, 'BR1', 'Creek bridge', 0)",
            "INSERT INTO Bridges (uniqueID, assetID, assetName, invisible) VALUES (2, 'BR2', 'Mill bridge', 0)"
        };

        /// <summary>
        /// Tools > Bulk Asset Id Change of BR3 to BR103 from a workbook: the bridge gets its new ID and, in the
        /// same committed transaction, its archive row under it, stamped at the change's time with the
        /// category's totals; the other bridges are left as they were.
        /// </summary>
        [Fact]
        public void BulkAssetIdChangeOfABridgeArchivesItUnderItsNewId()
        {
            WithMainWindow((window, database) =>
            {
                DateTime start = DateTime.Now.AddSeconds(-1);
                Assert.StartsWith("Finished", BulkWizard(window, "tsmMenuToolsItemBulkAssetIdChangeRecords",
                    new object[] { "AssetCategoryLabel", "OldAssetId", "NewAssetId" },
                    new object[] { "Bridges", "BR3", "BR103" }));
                Assert.Equal("BR1 BR2 BR103", Query(database, "SELECT group_concat(assetID, ' ') FROM (SELECT assetID FROM Bridges ORDER BY uniqueID)"));
                Assert.Equal("3 BR103 Weir bridge 640.0", Query(database, "SELECT group_concat(uniqueID || ' ' || assetID || ' ' || assetName || ' ' || totalRV) FROM Bridges_archived"));
                Assert.InRange(DateTime.Parse(Query(database, "SELECT _Timestamp FROM Bridges_archived"), System.Globalization.CultureInfo.InvariantCulture), start, DateTime.Now);
            }, TwoBridges.Concat(new[] { "INSERT INTO Bridges (uniqueID, assetID, assetName, invisible, rv) VALUES (3, 'BR3', 'Weir bridge', 0, 640)",
                // the bridges' table as the program's writes of them left it stamped
                "INSERT INTO AssetManager VALUES ('Bridges', '2024-01-10 09:00:00')" }).ToArray());
        }

        /// <summary>
        /// Tools > Bulk Dispose of BR1 and BR2 from a workbook, through the wizard's pages (auto-mapped,
        /// no profile) to its last; the last page's title and text, read before Finish closes it.
        /// </summary>
        private static string BulkDispose(MainWindow window)
        {
            return BulkWizard(window, "tsmMenuToolsItemBulkDeleteAssetRecords",
                new object[] { "AssetCategoryLabel", "AssetId", "DisposalDate", "Comments" },
                new object[] { "Bridges", "BR1", new DateTime(2024, 1, 10), "Washed away" },
                new object[] { "Bridges", "BR2", new DateTime(2024, 2, 1), "Demolished" });
        }

        /// <summary>
        /// A Tools menu's bulk wizard over a workbook of the rows given (dates as dd/mm/yyyy), through its
        /// pages (auto-mapped, no profile) to its last; the last page's title and text, read before Finish.
        /// </summary>
        private static string BulkWizard(MainWindow window, string item, params object[][] cells)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            SpreadsheetGear.IWorkbook workbook = SpreadsheetGear.Factory.GetWorkbook();
            for (int row = 0; row < cells.Length; row++)
                for (int column = 0; column < cells[row].Length; column++)
                {
                    workbook.Worksheets[0].Cells[row, column].Value = cells[row][column];
                    if (cells[row][column] is DateTime)
                        workbook.Worksheets[0].Cells[row, column].NumberFormat = "dd/mm/yyyy";
                }
            workbook.SaveAs(path, SpreadsheetGear.FileFormat.OpenXMLWorkbook);

            string end = null;
            Modal(() => MenuItem(window, item).PerformClick(), wizard =>
            {
                Action<string> click = text => All(wizard).OfType<Button>().First(button => button.Text == text).PerformClick();
                click("&Next >");
                // the file the file dialog chooses, then its sheet
                var file = All(wizard).OfType<DevExpress.XtraEditors.ButtonEdit>().Single(box => box.Name == "filepathTB");
                file.EditValue = path;
                file.DataBindings["EditValue"].WriteValue();
                All(wizard).OfType<DevExpress.XtraEditors.ComboBoxEdit>().Single(box => box.Name == "worksheetCB").SelectedIndex = 0;
                click("&Next >");
                click("&Next >"); // no profile
                click("Auto map");
                click("&Next >"); // the preview
                click("&Next >"); // the job
                var completion = All(wizard).OfType<DevExpress.XtraWizard.CompletionWizardPage>().Single();
                end = completion.Text + " " + completion.FinishText;
                click("&Finish");
            });
            return end;
        }

        /// <summary>
        /// Reports > Inventory over the shipped Bridges: each bridge's replacement value, archived at the
        /// close, is listed as its RV (the category's total, worked out from its component's value).
        /// </summary>
        [Fact]
        public void InventoryListsEachBridgesReplacementValueAsArchivedAtTheClose()
        {
            WithMainWindow((window, database) =>
            {
                var register = services.Resolve<IAssetRegisterService>();
                var bridges = register.GetAssetCategoryByIdentifier("Bridges");
                var years = MyData.Components.ValuationPeriod.FinancialYearHelper.Instance;
                var period = MyData.Components.ValuationPeriod.ValuationPeriodManager.Instance.GetValuationPeriod(years.CurrentStartDate);
                // the close's archive of the category, as the start of the revaluation runs it
                using (MyData.Components.ValuationPeriod.ValuationPeriodManager.Instance.CreateTokenWithData(period, new[] { bridges }))
                {
                    Assert.True(new MyData.Components.AssetRegister.Archive.Close1BulkArchiveProcessItem(
                        new MyData.Components.AssetRegister.Archive.ArchiveHelper(bridges, database), new MyData.Components.AssetDisposal.AssetDisposalManager(database),
                        new System.Collections.Generic.List<IAssetCategoryMetadata>(), years.GetPreRevalAdjTimeStamp(years.CurrentFinancialYear),
                        years.CurrentEndDate, database).Action());
                }

                // the report's generator, as its handler gives it to the report dialog
                var report = new MyData.Core.CoreReporting.Data.InventoryReportDataSet();
                var generator = (MyData.Core.CoreReporting.InventoryReport.Generators.InventoryReportGenerator)
                    new MyData.Core.CoreReporting.InventoryReport.Generators.InventoryReportHandler().CreateGenerator(new[] { bridges }, null, database, null, null);
                generator.GenerateReportDataset(bridges, report, new MyData.Core.CoreReporting.ReportFilterControl());

                Assert.Equal(new[] { "BR1 1200", "BR2 850.5" }, report.Inventory.Rows.Cast<System.Data.DataRow>()
                    .Select(row => row["AssetID"] + " " + Convert.ToString(row["RV"], System.Globalization.CultureInfo.InvariantCulture)).OrderBy(row => row));
            },
            "INSERT INTO Bridges (uniqueID, assetID, assetName, invisible, rv) VALUES (1, 'BR1', 'Creek bridge', 0, 1200)",
            "INSERT INTO Bridges (uniqueID, assetID, assetName, invisible, rv) VALUES (2, 'BR2', 'Mill bridge', 0, 850.5)");
        }

        /// <summary>
        /// Finalise Revaluation Phase (close 2) with the bridges' structure indexed by 10% for the year, its
        /// wizard made as the main window makes it: each bridge is archived at the year's post-revaluation
        /// stamp with its values indexed, the category's totals and the indexation's audit trail.
        /// </summary>
        [Fact]
        public void Close2ArchivesEachBridgeIndexedWithItsTotalsAndAuditTrail()
        {
            WithMainWindow((window, database) =>
            {
                var context = new MyData.Components.ValuationPeriod.Close2.Wizard.Close2WizardDataContext(
                    services.Resolve<IAssetRegisterService>(), services.Resolve<IDatabaseService>());
                // The indexation page (Next) reads the year's rates with a SqlDataAdapter, which does not run over
                // SQLite. So the context is handed what the page would have read once its save had stored the 10%.
                var rates = new MyData.Components.ValuationPeriod.Close2.Indexation.IndexationDataSet(CysalixDataTableHelper.DefaultCreator.Instance, database);
                using (DbConnection connection = database.CreateConnection())
                using (DbDataAdapter adapter = database.CreateDataAdapter())
                {
                    adapter.SelectCommand = connection.CreateCommand();
                    adapter.SelectCommand.CommandText = "SELECT * FROM Indexation";
                    adapter.Fill(rates, "Indexation");
                }
                context.IndexationDataSet = rates;
                // the completion page, whose showing starts the archives (their progress window closed once done)
                var completion = ((Cysalix.Controls.Wizard.WizardPageCollection)typeof(Cysalix.Controls.Wizard.WizardDataContext)
                    .GetField("wizardPages", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(context)).Last();
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += delegate
                    {
                        var close = Application.OpenForms.Cast<Form>().Where(form => form.Text == "Post Revaluation Bulk Archive")
                            .SelectMany(All).OfType<SimpleButton>().FirstOrDefault(button => button.Enabled);
                        if (close != null) close.PerformClick();
                    };
                    timer.Start();
                    completion.BeforeShown();
                    Assert.True(context.Success, ((MyData.Components.ValuationPeriod.Close2.Wizard.IndexationCompletePageUserControl)completion.WizardPage.MainControl).Summary);
                }
                Assert.Equal("1320.0 990.0 1320.0 990.0 330.0 Indexation 2024-06-30 Structure to 10%", Query(database,
                    "SELECT rv || ' ' || wdv || ' ' || totalRV || ' ' || totalWDV || ' ' || totalAD || ' ' || changeType || ' ' || date(valuerValuationDate) || ' ' || auditComment " +
                    "FROM Bridges_archived WHERE uniqueID = 1 ORDER BY _Timestamp DESC LIMIT 1"));
            },
            "UPDATE ValuationPeriods SET close1Timestamp = '2024-06-30 23:59:59'",
            "INSERT INTO Bridges (uniqueID, assetID, assetName, invisible, valuationDate, rv, wdv, urr) VALUES (1, 'BR1', 'Creek bridge', 0, '2023-06-30', 1200, 900, 100)",
            "INSERT INTO Indexation (categoryIdentifier, componentIdentifier, indexationValue, financialYear) VALUES ('Bridges', 'Structure', 10, 2024)");
        }

        /// <summary>
        /// A bridge valued before the open year gets a new unit replacement rate and a valuation date in the year,
        /// typed on its record's Valuation page, and is saved with the record's Save button: the valuation date
        /// rule accepts the later date and the valuation change asks for its audit in the popup. OK without a
        /// comment is refused with the audit model's error; OK with one saves the change and the audit values in
        /// the bridge's row; Cancel refuses the save and rolls the row back; a date in the year earlier than the
        /// last valuation is refused with the rule's message beside the valuation date.
        /// </summary>
        [Fact]
        public void AValuationChangeIsSavedOnlyThroughTheAuditPopupsOk()
        {
            WithMainWindow((window, database) =>
            {
                var navigation = services.Resolve<IAssetNavigationService>();
                Form view = null;
                navigation.AssetCategorySwitched += (sender, e) => view = e.AssetRecordView;
                navigation.GoToAsset("Bridges", 1);
                var row = navigation.CurrentFormPresenter.DataManager.CurrentRecord.Row;
                var save = All(view).OfType<ToolStrip>().SelectMany(strip => strip.Items.Cast<ToolStripItem>()).Single(item => item.Name == "saveToolStripButton");
                var status = All(window).OfType<StatusStrip>().SelectMany(strip => strip.Items.Cast<ToolStripItem>()).Single(item => item.Name == "tssStatusLabelInfo");
                Func<Form, string, bool> click = (popup, button) =>
                {
                    ((SimpleButton)All(popup).Single(c => c.Name == button)).PerformClick();
                    return popup.Visible;
                };

                // the Valuation page shown, its valuation date typed (leaving the editor writes it to the row)
                var page = All(view).OfType<DevExpress.XtraTab.XtraTabPage>().Single(tab => tab.Name == "Valuation");
                ((DevExpress.XtraTab.XtraTabControl)page.Parent).SelectedTabPage = page;
                Application.DoEvents();
                var valuationDate = All(page).OfType<DateEdit>().Single(edit => edit.Name == "valuationDate");
                Action<DateTime> type = date =>
                {
                    valuationDate.EditValue = date;
                    valuationDate.DataBindings["EditValue"].WriteValue();
                };
                var errors = (DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider)typeof(MyData.Components.XmlBasedForm)
                    .GetField("errorProvider", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view);

                // revalued in the open year at a unit rate of 1500
                row["urr"] = 1500.0;
                type(new DateTime(2024, 1, 15));
                string title = null, saved = null;
                bool refused = false;
                var shown = MessageBoxes.Capture(() => Bounded(() =>
                {
                    Modal(save.PerformClick, popup =>
                    {
                        title = popup.Text;
                        refused = click(popup, "okButton");
                        All(popup).OfType<MemoEdit>().Single().Text = "Revalued after inspection";
                        All(popup).OfType<TextEdit>().Single(edit => edit.Name == "textValuer").Text = "J. Smith";
                        click(popup, "okButton");
                    });
                    saved = status.Text;
                    row["urr"] = 2000.0;
                    Modal(save.PerformClick, popup => click(popup, "cancelButton"));
                }));
                Assert.StartsWith("Specify Update Valuation Component Operation Audit Comments", title);
                Assert.True(refused);
                Assert.Contains("Audit comment is a mandatory field", Assert.Single(shown).Value);
                Assert.Equal("Asset ID (BR1) Saved.", saved);
                Assert.Equal("Operation cancelled. Asset ID (BR1) record not modified.", status.Text);
                Assert.Equal(1500.0, row["urr"]);
                Assert.Equal("1500.0 2024-01-15 [admin]: Revalued after inspection J. Smith", Query(database, "SELECT urr || ' ' || date(valuationDate) || ' ' || auditComment || ' ' || valuer FROM Bridges WHERE uniqueID = 1"));

                // a date in the year before the last valuation: refused before the audit is asked for
                type(new DateTime(2023, 9, 1));
                Modal(save.PerformClick, popup => click(popup, "cancelButton"));
                Assert.Equal("Selected Valuation date must be greater than or equal to date: " + new DateTime(2024, 1, 15).ToShortDateString(), errors.GetError(valuationDate));
                Assert.Equal("2024-01-15", Query(database, "SELECT date(valuationDate) FROM Bridges WHERE uniqueID = 1"));
            },
            // valued in 2020, its opening balance archived at the last close
            "INSERT INTO Bridges (uniqueID, assetID, assetName, invisible, acquisitionDate, acquisitionType, valuationDate, urr) VALUES (1, 'BR1', 'Creek bridge', 0, '2000-07-01 00:00:00', 'Constructed', '2020-06-30 00:00:00', 1000)",
            "INSERT INTO Bridges_archived (uniqueID, assetID, acquisitionDate, valuationDate, urr, rv, wdv, _Timestamp) VALUES (1, 'BR1', '2000-07-01 00:00:00', '2020-06-30 00:00:00', 1000, 1000, 800, '2023-06-30 23:59:59.003')");
        }

        /// <summary>
        /// The asset tree as a user clicks it: the Bridges category, its collapsed group row once (it expands), then a
        /// bridge once: the grid asks once to leave its row, and the bridge is the tree's current asset, its record open
        /// and filling the main window's document area beside the navigation pane.
        /// A grid that asked again for the same change would overflow the stack and end the process: the test fails instead.
        /// </summary>
        [Fact]
        public void OneClickOnABridgeInTheAssetTreeMakesItCurrentAndOpensItsRecord()
        {
            WithMainWindow((window, database) =>
            {
                var tree = All(window).OfType<SearchableTreeView>().Single();
                var grids = All(tree).OfType<GridControl>().ToList();
                var records = (GridView)grids.Single(grid => grid.Name == "assetRecordGridControl").MainView;
                int asks = 0;
                var leave = typeof(ColumnView).GetField("BeforeLeaveRow", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                leave.SetValue(records, Delegate.Combine(new RowAllowEventHandler((sender, e) => Assert.True(++asks < 10, "BeforeLeaveRow asked again and again")), (Delegate)leave.GetValue(records)));

                ClickRow(grids.Single(grid => grid.Name == "assetCategoryGridControl"), 0);
                Assert.False(records.GetRowExpanded(-1));
                ClickRow(records.GridControl, 0);
                Assert.True(records.GetRowExpanded(-1));
                int bridge = Enumerable.Range(0, records.DataRowCount).Single(row => (string)records.GetRowCellValue(row, "assetID") == "BR2");
                ClickRow(records.GridControl, records.GetVisibleIndex(bridge));

                Assert.Equal(1, asks);
                Assert.Equal(bridge, records.FocusedRowHandle);
                Assert.Equal(records.GetDataSourceRowIndex(bridge), tree.Presenter.AssetRecordSourceIndex);
                Assert.Equal("BR2", services.Resolve<IAssetNavigationService>().CurrentFormPresenter.DataManager.CurrentRecord.Row["assetID"]);
                Assert.Equal("Bridges", window.ActiveMdiChild.Text);
                // the record fills the document area, which is the main window's beside the navigation pane
                var splitter = window.Controls.Cast<Control>().Single(c => c.Name == "splitterControl1");
                var area = window.Controls.OfType<MdiClient>().Single();
                Assert.Equal(System.Drawing.Rectangle.FromLTRB(splitter.Right, splitter.Top, window.ClientSize.Width, splitter.Bottom), area.Bounds);
                Assert.Equal(area.ClientSize, window.ActiveMdiChild.ClientSize);
            },
            "INSERT INTO Bridges (uniqueID, assetID, assetName, invisible) VALUES (1, 'BR1', 'Creek bridge', 0)",
            "INSERT INTO Bridges (uniqueID, assetID, assetName, invisible) VALUES (2, 'BR2', 'Mill bridge', 0)");
        }

        /// <summary>
        /// The asset tree's two lists take its list area in turn, the other one's item collapsed: the categories, then, a
        /// category clicked, its assets.
        /// </summary>
        [Fact]
        public void TheAssetTreesCategoriesAndThenACategorysAssetsFillItsListArea()
        {
            WithMainWindow(window =>
            {
                var grids = All(All(window).OfType<SearchableTreeView>().Single()).OfType<GridControl>().ToList();
                var categories = grids.Single(grid => grid.Name == "assetCategoryGridControl");
                var area = categories.Bounds;
                ClickRow(categories, 0);
                Assert.Equal(area, grids.Single(grid => grid.Name == "assetRecordGridControl").Bounds);
            });
        }

        /// <summary>The SQLite type of a column of a table's XML (a .NET type name).</summary>
        private static string SqliteType(string type)
        {
            switch (type)
            {
                case "System.Int16": return "INTEGER";
                case "System.Int32": return "INT"; // read as an int, as SQL Server's
                case "System.Double": return "REAL";
                case "System.DateTime": return "DATETIME";
                case "System.Boolean": return "BIT";
                case "System.Byte[]": return "BLOB";
                default: return "TEXT";
            }
        }

        private static string Query(DatabaseService database, string sql)
        {
            using (DbConnection connection = database.CreateConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = sql;
                return Convert.ToString(command.ExecuteScalar(), System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Runs a job in the main window as the start makes it once the database check, the licence and the
        /// sign-in have passed, over a database installed as the admin utility installs it.
        /// </summary>
        private static void WithMainWindow(Action<MainWindow> job)
        {
            WithMainWindow((window, database) => job(window));
        }

        /// <summary>The same, with more statements run on the database installed, which the job is handed.</summary>
        private static void WithMainWindow(Action<MainWindow, DatabaseService> job, params string[] more)
        {
            WithMainWindow(Install(more), job);
        }

        /// <summary>
        /// A database as the admin utility installs a blank one, in SQLite where SQL Server would be
        /// (with its varchar(max) cast, the work-management asset lookup's): the shipped categories' tables
        /// (typed, each with its archive), the shipped scripts' tables, the tables of the modules'
        /// persistent classes made by the install's XPO steps, and the administrator; then the statements given.
        /// </summary>
        internal static DatabaseService Install(params string[] more)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            var database = new DatabaseService("Data Source=" + file) { ProviderType = "MyData.Tests.SqlServerOnSqlite" };
            var tables = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XML", "DB"), "*.xml").SelectMany(xml =>
            {
                var table = XDocument.Load(xml).Root;
                var columns = table.Elements("column").Select(c => (string)c.Attribute("name") + " " + SqliteType((string)c.Attribute("type"))).ToList();
                var create = string.Format("CREATE TABLE {0} ({1} PRIMARY KEY, {2})", (string)table.Attribute("name"), columns[0], string.Join(", ", columns.Skip(1)));
                return Path.GetFileName(xml).StartsWith("System.") ? new[] { create }
                    : new[] { create, string.Format("CREATE TABLE {0}_archived ({1}, _Timestamp DATETIME, PRIMARY KEY (uniqueID, _Timestamp))", (string)table.Attribute("name"), string.Join(", ", columns)) };
            });
            using (DbConnection connection = database.CreateConnection())
            {
                connection.Open();
                foreach (string sql in tables.Concat(ShippedSchema.Tables()).Concat(new[] {
                    "INSERT INTO ValuationPeriods VALUES (1, '2023-07-01 00:00:00', 0, NULL, NULL)",
                    "INSERT INTO Roles VALUES ('admin', 'System Administrator', 0)",
                    "INSERT INTO Users VALUES ('admin', '" + new Hasher().Hash("admin", "secret") + "', 'Administrator', NULL)",
                    "INSERT INTO UserRole VALUES ('admin', 'admin')",
                    "INSERT INTO VariableManager VALUES ('Core.Schema', '" + MyVersion.FullVersion + "')" }))
                {
                    Execute(connection, sql);
                }
                // the XPO steps the install queues ("Checking Assembly Tables")
                foreach (var step in new[] {
                    new InstallXPOAssemblyTablesProgressItem(connection, "Controls", "Cysalix.Controls"),
                    new InstallXPOAssemblyTablesProgressItem(connection, "Components", "MyData.Components"),
                    new InstallXPOAssemblyTablesProgressItem(connection, "Strategic Management Planning", "MyData.MyWork"),
                    new InstallXPOAssemblyTablesProgressItem(connection, "Fleet Management", "MyData.FleetAndPlantManagement"),
                    new InstallXPOAssemblyTablesProgressItem(connection, "Booking Management", "MyData.BookingManagement"),
                    new InstallXPOAssemblyTablesProgressItem(connection, "Sustainability", "MyData.SustainabilityModule") })
                {
                    step.Action();
                    Assert.True(step.DomainModel.Status == ItemStatus.Success, step.DomainModel.Message);
                }
                foreach (string sql in more)
                {
                    Execute(connection, sql);
                }
            }
            return database;
        }

        private static void Execute(DbConnection connection, string sql)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs a job in the main window as the start makes it over the database: the licence refuses on
        /// this machine, so the test begins behind it, registering the program's own package descriptor as
        /// the licence step does. The job has the start's services, and the log as the shipped MyData.exe.config
        /// configures it.
        /// </summary>
        private static void WithMainWindow(DatabaseService database, Action<MainWindow, DatabaseService> job)
        {
            ClearToolKit();
            log4net.Config.XmlConfigurator.Configure(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MyData.exe.config")));
            try
            {
                Start(database, job);
            }
            finally
            {
                LogManager.ResetConfiguration();
                ClearToolKit();
            }
        }

        /// <summary>The services of the running start.</summary>
        private static IUnityContainer services;

        private static void Start(DatabaseService database, Action<MainWindow, DatabaseService> job)
        {
            var helper = new MyDataServiceHelper();
            services = helper.ServiceUnityContainer;
            using (var view = new SplashViewDialog(null, false))
            {
                var presenter = new SplashViewPresenter(view, helper, new MyDataConfigSection(), Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml"));
                // the example global configuration, as the splash view's choice sets it, its database the test's
                string config = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".config");
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Council.config"), config);
                var file = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = config }, ConfigurationUserLevel.None);
                ((DatabaseConfigSection)file.Sections["Database"]).ConnectionString =
                    SQLiteConnectionProvider.GetConnectionString((string)new DbConnectionStringBuilder { ConnectionString = database.ConnectionString }["Data Source"]);
                file.Save();
                MDUtilities.MDPConfigFilePath = config;
                var preference = new PreferenceUser(config);
                AppToolKit.GetInstance().RegisterComponent("MyData.Core.Preference", preference);
                // the program's one database service, as the start's factory makes it
                DatabaseService.TEMPHACK = database;
                helper.InitDatabaseService(database);
                helper.InitReportDatabaseSevice(preference);
                Assert.True(helper.ValidateDatabase());
                // the licence refuses here, so the start stops; the test goes on behind it, with the
                // program's own descriptor that the refused check registers
                Assert.False(helper.ValidateLicense());
                helper.RegisterBasicServices();
                helper.InitAccessControlManager();
                Assert.True(helper.ServiceUnityContainer.Resolve<IAccessControlManager>().AuthenticateUser("admin", "secret"));

                using (var window = new MainWindow(presenter, new ProtocolHandler(new string[0])))
                {
                    window.Show();
                    Application.DoEvents();
                    job(window, database);
                }
            }
        }

        private static ToolStripMenuItem MenuItem(MainWindow window, string name)
        {
            return (ToolStripMenuItem)typeof(MainWindow).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(window);
        }

        /// <summary>Clicks a menu item that shows a modal dialog; reads the dialog so titled, then closes it.</summary>
        private static string Dialog(ToolStripMenuItem item, string title, Func<Form, string> read)
        {
            string result = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == title);
                    if (dialog == null) return;
                    timer.Stop();
                    result = read(dialog);
                    dialog.Close();
                };
                timer.Start();
                item.PerformClick();
            }
            return result;
        }

        /// <summary>Runs what shows a modal form and acts on the form once it shows.</summary>
        private static void Modal(Action open, Action<Form> act)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && form.Visible);
                    if (dialog == null) return;
                    timer.Stop();
                    act(dialog);
                };
                timer.Start();
                open();
            }
        }

        private static void Click(LinkLabel link)
        {
            typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
            Application.DoEvents();
        }

        /// <summary>A left click on a grid's row as the user's: the pointer on the row, then its button down and up.</summary>
        private static void ClickRow(GridControl grid, int visibleIndex)
        {
            var display = grid.Controls.OfType<DataGridView>().First();
            var bounds = display.GetRowDisplayRectangle(visibleIndex, false);
            var point = new System.Drawing.Point(bounds.X + 20, bounds.Y + bounds.Height / 2);
            Cursor.Position = display.PointToScreen(point);
            var wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            foreach (int message in new[] { 0x201, 0x202 }) // WM_LBUTTONDOWN, WM_LBUTTONUP
            {
                wndProc.Invoke(display, new object[] { Message.Create(display.Handle, message, (IntPtr)(message == 0x201 ? 1 : 0), (IntPtr)((point.Y << 16) | point.X)) });
                Application.DoEvents();
            }
        }

        /// <summary>The components a start registers, taken away as a new process starts without them.</summary>
        internal static void ClearToolKit()
        {
            var components = (System.Collections.IDictionary)typeof(AppToolKit).GetField("components", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(AppToolKit.GetInstance());
            lock (components) components.Clear();
        }

        /// <summary>The product's own hash of a password, as the user administration stores it.</summary>
        private class Hasher : AccessControlManager
        {
            public Hasher() : base(null) { }
            public string Hash(string username, string password) { return GenerateHash(username, password); }
        }

        internal static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(All(control)));
        }
    }
}
