/*
 * Drives the admin wizard form through UI tests: each test builds the form, reaches its private
 * controls and fields by reflection, sets a new config path on the config page, fills the settings
 * dialog and presses the wizard's buttons, then asserts on the progress items, captured message
 * boxes or files written. Modal dialogs are answered by background threads that poll the open
 * forms and marshal the simulated user's actions onto the dialog's own thread while the blocking
 * click runs. The settings must be entered before the later pages are selected, since those pages
 * read the config. Other tests run progress items, the SQL patch dialog and the required patch
 * list directly.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using Cysalix.Controls.ProgressControl.Multiple.Views;
using Crownwood.Magic.Controls;
using Cysalix.Licence;
using Cysalix.Licence.UI.Controls;
using DevExpress.XtraEditors;
using MyData.Admin;
using MyData.Admin.AutoPatches;
using MyData.Admin.InstallProgress;
using MyData.Admin.Patch;
using MyData.Core;
using MyData.Core.IssueReporter;
using MyData.Core.Preferences.View;
using Cysalix.Data.Database;
using MyData.Admin.Services;
using MyData.Components.Security;
using MyData.Admin.AutoPatches.Patches;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.Component;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Tests
{
    public class AdminTests
    {
        /// <summary>
        /// Creates a fresh, uniquely named folder under the temp directory and returns its full
        /// path; the "N" format gives 32 hex digits with no dashes, so every call yields a new
        /// empty folder. Nothing here deletes it.
        /// </summary>
        static string Folder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// Reads a private instance field by name and casts it to T. GetField only sees fields
        /// declared on the runtime type, not private fields of its base classes; a missing name
        /// makes GetField return null and the call throw NullReferenceException, and a wrong T
        /// throws InvalidCastException.
        /// </summary>
        static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Runs an action that opens a modal form of type T, and does to that form what a user
        /// would (on the form's own thread) once it shows.
        /// </summary>
        static void WhenShown<T>(Action action, Action<T> user) where T : Form
        {
            // Shared with the watcher thread through Volatile reads and writes, so the flag set in
            // the finally block is seen promptly and the polling loop ends.
            var done = false;
            // Background thread, so a watcher still polling cannot keep the test process alive.
            var watcher = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    Thread.Sleep(100);
                    try
                    {
                        // Only a form with a created handle that is visible is picked, because
                        // Invoke needs a handle and a form that is still opening may not yet have
                        // its controls ready.
                        var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.IsHandleCreated && f.Visible);
                        if (form == null) continue;
                        // Invoke runs the user's actions on the form's UI thread; the modal loop
                        // started by the action keeps pumping messages, so the call completes. The
                        // watcher acts once and then returns.
                        form.Invoke((Action)(() => user(form)));
                        return;
                    }
                    catch (InvalidOperationException) { }
                }
            }) { IsBackground = true };
            watcher.Start();
            // The action blocks until the modal form closes. The finally stops the watcher even if
            // the form never showed or the action threw, and Join waits so no callback runs after
            // the test moves on.
            try { action(); }
            finally { Volatile.Write(ref done, true); watcher.Join(); }
        }

        /// <summary>The wizard with its config page's path set to a new file of a new folder.</summary>
        static AdminForm OpenWizard(out string configPath)
        {
            var form = new AdminForm();
            // Showing creates the window handles, so the reflected controls react to property
            // changes as they would on screen.
            form.Show();
            configPath = Path.Combine(Folder(), "site.config");
            // Page index 1 is the config page whose path box is filled next.
            Get<WizardControl>(form, "wizardControl").SelectedIndex = 1;
            // Setting the text runs the form's path check, which enables or disables the settings
            // button and Next (see OnlyAPathEndingInConfigUnlocksTheSettingsAndNext).
            Get<TextBox>(form, "textBoxGlobalConfigPath").Text = configPath;
            return form;
        }

        /// <summary>"Open Configuration Page": the user enters the settings and presses OK.</summary>
        static void EnterSiteSettings(AdminForm form, string sharedDirectory, string server = "127.0.0.1,1")
        {
            // The click opens the PreferenceDialog modally; the watcher types the four settings
            // and presses OK, which writes them to the config path.
            WhenShown<PreferenceDialog>(Get<Button>(form, "buttonGlobalConfigDialog").PerformClick, dialog =>
            {
                Type(dialog, "MyData_ServerName", server);
                Type(dialog, "MyData_Catalog", "myData");
                Type(dialog, "CouncilName", "Test Council");
                Type(dialog, "DefaultSharedDirectoryPath", sharedDirectory);
                ((SimpleButton)dialog.Controls.Find("okButton", true)[0]).PerformClick();
            });
        }

        /// <summary>Opens the tab of a field of the settings dialog and enters the value.</summary>
        static void Type(Form dialog, string field, string value)
        {
            // Find with true searches nested controls recursively; indexing [0] throws if the
            // field is not there.
            var edit = (TextEdit)dialog.Controls.Find(field, true)[0];
            Control page = edit;
            while (!(page is TabPage)) page = page.Parent;
            ((TabControl)page.Parent).SelectedTab = (TabPage)page;
            edit.Focus();
            // Focus first, then the value, as a user would click into the field and type.
            edit.EditValue = value;
        }

        [Fact]
        public void TheWelcomePageShowsTheUtilitysReadmeAndVersion()
        {
            using (var form = new AdminForm())
            {
                form.Show();
                // The readme box is read from the form after Show; its text must begin with the
                // utility's title.
                Assert.StartsWith("myData Admin Utility", Get<RichTextBox>(form, "richTextBoxReadme").Text);
                Assert.Contains(MyData.Core.Version.MyVersion.FullVersion, Get<WizardPage>(form, "wizardPageWelcome").SubTitle);
            }
        }

        [Fact]
        public void ANewGlobalConfigFileGetsItsFiveSectionsAndTheSettingsAreReadBack()
        {
            string configPath;
            using (var form = OpenWizard(out configPath))
            {
                string shared = Folder();
                EnterSiteSettings(form, shared);

                // Reads the written file back as an exe configuration mapped to that path,
                // independent of the test's own config.
                var config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = configPath }, ConfigurationUserLevel.None);
                // All five sections must exist in the new file, even those the dialog did not fill
                // here.
                foreach (string section in new[] { "Database", "OLAPDSDatabase", "OLAPCubeConfiguration", "Council", "Admin" })
                {
                    Assert.NotNull(config.Sections[section]);
                }
                Assert.Equal("Test Council", ((CouncilConfigSection)config.Sections["Council"]).Name);
                Assert.Equal(shared, ((AdminConfigSection)config.Sections["Admin"]).DefaultSharedDirectoryPath);
                Assert.Contains("Initial Catalog=myData", ((DatabaseConfigSection)config.Sections["Database"]).ConnectionString);
            }
        }

        [Fact]
        public void OnlyAPathEndingInConfigUnlocksTheSettingsAndNext()
        {
            string configPath;
            using (var form = OpenWizard(out configPath))
            {
                var path = Get<TextBox>(form, "textBoxGlobalConfigPath");
                var settings = Get<Button>(form, "buttonGlobalConfigDialog");
                var next = Get<WizardControl>(form, "wizardControl").NextButton;
                // The .config path set by OpenWizard enables both the settings button and Next.
                Assert.True(settings.Enabled && next.Enabled);

                // Same path with .xml: both are disabled.
                path.Text = Path.ChangeExtension(configPath, ".xml");
                Assert.False(settings.Enabled || next.Enabled);

                // The upper-case extension enables them again, so the extension check ignores
                // case.
                path.Text = Path.ChangeExtension(configPath, ".CONFIG");
                Assert.True(settings.Enabled && next.Enabled);
            }
        }

        [Fact]
        public void TestingTheConfigurationVerifiesTheSharedDirectoryAndReportsTheFailedDatabaseConnection()
        {
            string configPath;
            using (var form = OpenWizard(out configPath))
            {
                EnterSiteSettings(form, Folder());
                // Page index 2 holds the Test and Install/Upgrade buttons and the run-as choice.
                Get<WizardControl>(form, "wizardControl").SelectedIndex = 2;

                // Every message box shown during the click and the polling loop is captured and
                // returned as key/value pairs instead of blocking the test.
                var boxes = MessageBoxes.Capture(() =>
                {
                    Get<SimpleButton>(form, "btnTest").PerformClick();
                    var presenter = Get<MultipleProgressBarPresenter>(form, "_progressBarPresenter");
                    // Polls for up to 600 × 100 ms = 60 seconds; DoEvents lets the progress
                    // presenter's UI-thread work run while the test thread waits.
                    for (int i = 0; i < 600 && !presenter.Completed; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                });

                var items = Get<MultipleProgressBarPresenter>(form, "_progressBarPresenter").Model.Items.ToList();
                // Item 0 is the shared directory check and succeeds on the new temp folder; item
                // 1, the database connection, fails because no SQL Server answers at the
                // configured server.
                Assert.Equal(ItemStatus.Success, items[0].Status);
                Assert.Equal("Shared Directory verified.", items[0].Message);
                Assert.Equal(ItemStatus.Failed, items[1].Status);
                Assert.NotEmpty(boxes);
            }
        }

        /// <summary>
        /// Install/Upgrade on a blank database, as a new site runs it. The click binds the install's
        /// managers to the site's database before the install has made their tables; SQL Server does
        /// not run here, so its install then reports the failed connection. The click's database
        /// service, which the managers hold, is then pointed at a blank database (SQLite where SQL
        /// Server would be) and the click's install goes on: the user gives the new admin's password
        /// and the valuation start date, the shipped scripts make their tables before the weighting
        /// and scaling rule steps that use them, and the admin so set up logs in.
        /// </summary>
        [Fact]
        public void InstallUpgradeOnABlankDatabaseMakesTheTablesBeforeTheRuleStepsAndItsAdminLogsIn()
        {
            string configPath;
            using (var form = OpenWizard(out configPath))
            {
                EnterSiteSettings(form, Folder());
                Get<WizardControl>(form, "wizardControl").SelectedIndex = 2;
                string report = null;
                // The first click fails its prerequisite check on the unreachable server and opens
                // the issue report, whose message text is captured before it is closed.
                WhenShown<SendIssueView>(Get<SimpleButton>(form, "btnInstallUpgrade").PerformClick, view =>
                {
                    report = view.Controls.Find("messageEdit", true)[0].Text;
                    view.Close();
                });
                Assert.StartsWith("Error occurred while checking pre-requisite of Installation/Testing", report);

                // The cast exposes ProviderType and ConnectionString; changing them on this
                // instance redirects the same service the install's managers already hold.
                var database = (DatabaseService)Get<DatabaseInstallationService>(form, "_dbInstallationService").DatabaseService;
                string file = Path.Combine(Folder(), "myData.db");
                database.ProviderType = "MyData.Tests.SqlServerOnSqlite";
                database.ConnectionString = "Data Source=" + file + ";Initial Catalog=myData";
                List<KeyValuePair<string, string>> boxes = null;
                string failures = null;
                // Three nested watchers run at once, each waiting for its own form type: the
                // password dialog, then the valuation start date dialog, then the closing issue
                // report, while the innermost action starts the install and polls it to
                // completion.
                WhenShown<PasswordDialog>(() => WhenShown<SetValuationStartDateDialog>(() => WhenShown<SendIssueView>(() =>
                    boxes = MessageBoxes.Capture(() =>
                    {
                        // Calls the form's private method directly to run the install again on the
                        // redirected database without another click.
                        typeof(AdminForm).GetMethod("PerformImpersonationAndStartOperation", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { false });
                        var presenter = Get<MultipleProgressBarPresenter>(form, "_progressBarPresenter");
                        // Polls for up to 1200 × 100 ms = 120 seconds, the longest wait in this
                        // file, since the install runs every shipped script and patch.
                        for (int i = 0; i < 1200 && !presenter.Completed; i++)
                        {
                            Application.DoEvents();
                            Thread.Sleep(100);
                        }
                    }), view => { failures = view.Controls.Find("messageEdit", true)[0].Text; view.Close(); }),
                    dates =>
                    {
                        ((NumericUpDown)dates.Controls.Find("yearEdit", true)[0]).Value = DateTime.Now.Year;
                        ((Button)dates.Controls.Find("okButton", true)[0]).PerformClick();
                    }),
                    password =>
                    {
                        ((TextEdit)password.Controls.Find("textBoxNewPassword", true)[0]).EditValue = "secret";
                        ((TextEdit)password.Controls.Find("textBoxConfirmPassword", true)[0]).EditValue = "secret";
                        ((SimpleButton)password.Controls.Find("buttonOK", true)[0]).PerformClick();
                    });

                var items = Get<MultipleProgressBarPresenter>(form, "_progressBarPresenter").Model.Items.ToList();
                // Returns the item's position by name, or -1 when no item has that name, which
                // makes the ordering and status checks below fail.
                Func<string, int> step = name => items.FindIndex(item => item.Name == name);
                var scripts = items.Where(item => item.Name.StartsWith("Script :")).ToList();
                Assert.NotEmpty(scripts);
                Assert.All(scripts, script => Assert.Equal(ItemStatus.Success, script.Status));
                // The last script item must come before the weighting rules step, so the tables
                // the rule steps use already exist.
                Assert.True(items.IndexOf(scripts.Last()) < step("Updating Weighting Rules"));
                foreach (string rules in new[] { "Updating Weighting Rules", "Updating Scaling Rules", "Deleting redundant Weighting Rules", "Deleting redundant Scaling Rules" })
                {
                    Assert.Equal(ItemStatus.Success, items[step(rules)].Status);
                }
                // the steps before the scripts make the system, category and GIS tables in SQL Server's own terms
                Assert.StartsWith("Operation Completed successfully; however one or more items failed.", failures);
                // A partly failed install is reported only through the issue view, not through
                // message boxes.
                Assert.Empty(boxes);

                BlankInstallTests.AssertTablesExist(database, "CategoryConfig", "ComboBoxItems",
                    "Weightings", "ParameterWeights", "ScalingRules", "ScalingRanges", "ScalingRaws", "Indexation", "FieldTracker", "AssetDisposal");
                using (var connection = database.CreateConnection())
                using (var command = connection.CreateCommand())
                {
                    connection.Open();
                    command.CommandText = "SELECT startDate FROM ValuationPeriods";
                    // The valuation period starts on 1 July of the year before the year entered:
                    // entering 2025 gives 2024-07-01 as startDate.
                    Assert.Equal(new DateTime(DateTime.Now.Year - 1, 7, 1), Convert.ToDateTime(command.ExecuteScalar()));
                }
                // A new manager on the same database loads the users written by the install;
                // Refresh must run before authenticating.
                var manager = new AccessControlManager(database);
                manager.Refresh();
                Assert.True(manager.AuthenticateUser("admin", "secret"));
                Assert.False(manager.AuthenticateUser("admin", "wrong"));
            }
        }

        [Fact]
        public void ANewConfigFileMayNotBeTheApplicationsOwnConfigFile()
        {
            string configPath;
            using (var form = OpenWizard(out configPath))
            {
                var path = Get<TextBox>(form, "textBoxGlobalConfigPath");
                // Cleared first, so a path found afterwards can only have been set through the New
                // dialog.
                path.Text = string.Empty;
                string folder = Path.GetDirectoryName(configPath);
                // The first name is the application's own config file, which must be refused; the
                // second, the new site config, is accepted.
                var names = new Queue<string>(new[] { Path.Combine(folder, "MyData.exe.config"), configPath });
                var done = false;
                // the user types each name in turn into the New dialog and saves
                var user = new Thread(() =>
                {
                    // Stops once both names are used or the click has returned.
                    while (!Volatile.Read(ref done) && names.Count > 0)
                    {
                        Thread.Sleep(200);
                        try
                        {
                            // The New dialog is found by its title, since its type is not
                            // referenced here.
                            var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "New" && f.Visible);
                            if (dialog == null) continue;
                            dialog.Invoke((Action)(() =>
                            {
                                var controls = All(dialog).ToList();
                                // The editable combo box is the file-name box; drop-down-only
                                // combo boxes are skipped.
                                controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = names.Dequeue();
                                controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                            }));
                            // Gives the dialog time to react to Save before the next name is
                            // tried.
                            Thread.Sleep(500);
                        }
                        catch (InvalidOperationException) { }
                    }
                }) { IsBackground = true };
                user.Start();
                List<KeyValuePair<string, string>> boxes;
                // The click blocks in the New dialog until a name is accepted; the finally stops
                // the user thread whether or not it succeeds.
                try { boxes = MessageBoxes.Capture(Get<Button>(form, "buttonGlobalConfigNew").PerformClick); }
                finally { Volatile.Write(ref done, true); user.Join(); }

                // Exactly one box: only the application's own config name is refused.
                Assert.StartsWith("It is forbidden to over-write Cysalix myData application Configuration file.", Assert.Single(boxes).Value);
                // The accepted name becomes the wizard's config path.
                Assert.Equal(configPath, path.Text);
            }
        }

        /// <summary>
        /// Yields every descendant depth first, each child before its own children.
        /// </summary>
        static IEnumerable<Control> All(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandchild in All(child)) yield return grandchild;
            }
        }

        [Fact]
        public void TheLicencePageWithoutADatabaseShowsNoLicenceAndTheLicenceServerRefusesTheKey()
        {
            string configPath;
            using (var form = OpenWizard(out configPath))
            using (var server = new HttpListener())
            {
                EnterSiteSettings(form, Folder());
                var wizard = Get<WizardControl>(form, "wizardControl");
                // Moving through page 2 to page 3 opens the licence page as the Next path would.
                wizard.SelectedIndex = 2;
                wizard.SelectedIndex = 3;

                var licence = Get<LoadLicenceControl>(form, "loadLicenceControl");
                // The config points at an unreachable server, so the licence control reports that
                // it cannot reach the database.
                Assert.Equal("Unable to connect to the database", licence.Controls.Find("statusLabel", true)[0].Text);

                licence.Controls.Find("licenceKeyTextBox", true)[0].Text = "K-1";
                // the licence server stand-in at the address App.config gives: it refuses every request
                server.Prefixes.Add("http://127.0.0.1:47041/");
                server.Start();
                // Answers exactly one request with 403 and a status description, and returns the
                // requested path so the wait below proves a request arrived.
                var request = Task.Run(() =>
                {
                    var context = server.GetContext();
                    context.Response.StatusCode = 403;
                    context.Response.StatusDescription = "Licence key refused";
                    context.Response.Close();
                    return context.Request.Url.AbsolutePath;
                });
                var boxes = MessageBoxes.Capture(((Button)licence.Controls.Find("activateButton", true)[0]).PerformClick);

                // Waits up to 30 seconds for the activation request to reach the listener.
                Assert.True(request.Wait(TimeSpan.FromSeconds(30)), "no request reached the licence server");
                // The single message box ends with the ErrorDueTo text followed by the server's
                // status description.
                Assert.EndsWith(ConstantsLicense.ErrorDueTo + " Licence key refused", Assert.Single(boxes).Value);
            }
        }

        [Fact]
        public void ReportIssueOpensTheIssueReportOfTheAdminUtility()
        {
            string configPath;
            using (var form = OpenWizard(out configPath))
            {
                Get<WizardControl>(form, "wizardControl").SelectedIndex = 2;
                string title = null;
                WhenShown<SendIssueView>(Get<Button>(form, "reportIssueButton1").PerformClick, view =>
                {
                    // The view's title is captured on its UI thread before it is closed.
                    title = view.Text;
                    view.Close();
                });
                Assert.Equal("Report Issue", title);
            }
        }

        [Fact]
        public void RunningAsAnotherWindowsUserIsReportedAsAFailedImpersonationHere()
        {
            string configPath;
            using (var form = OpenWizard(out configPath))
            {
                EnterSiteSettings(form, Folder());
                Get<WizardControl>(form, "wizardControl").SelectedIndex = 2;
                // Index 1 selects running as another user; the domain, user name and password that
                // follow are then used for impersonation.
                Get<RadioGroup>(form, "radioGroupRunAs").SelectedIndex = 1;
                Get<TextEdit>(form, "txtDomain").EditValue = "COUNCIL";
                Get<TextEdit>(form, "txtUserName").EditValue = "dbadmin";
                Get<TextEdit>(form, "txtPassword").EditValue = "secret";

                // Impersonation fails for these credentials, so the click shows one message box
                // with its caption as Key and text as Value.
                var boxes = MessageBoxes.Capture(Get<SimpleButton>(form, "btnTest").PerformClick);

                Assert.Equal("Impersonation Failed.", Assert.Single(boxes).Key);
                Assert.StartsWith("Impersonation for specified User COUNCIL/dbadmin Failed. Please check Username and Password", Assert.Single(boxes).Value);
                // answered No: back to the current user, nothing run
                Assert.Equal(0, Get<RadioGroup>(form, "radioGroupRunAs").SelectedIndex);
                // No progress presenter exists, so no progress run was started.
                Assert.Null(Get<MultipleProgressBarPresenter>(form, "_progressBarPresenter"));
            }
        }

        [Fact]
        public void TheSharedDirectoryTestFailsForAFolderThatCannotBeWrittenOrDoesNotExist()
        {
            // A subfolder of a new folder, which does not exist yet.
            var missing = new TestAndCreateSharedDirectoryProgressItem(Path.Combine(Folder(), "missing"));
            // Action runs the check synchronously and records the status and message on
            // DomainModel.
            missing.Action();
            Assert.Equal(ItemStatus.Failed, missing.DomainModel.Status);
            Assert.Equal("Shared Directory does not exist.", missing.DomainModel.Message);

            // /proc takes no new files, whoever runs the test
            var unwritable = new TestAndCreateSharedDirectoryProgressItem("/proc");
            unwritable.Action();
            Assert.Equal(ItemStatus.Failed, unwritable.DomainModel.Status);
        }

        /// <summary>
        /// The SQL patch dialog generated twice: first for folders that differ by a table, then for
        /// two folders alike. The second finds nothing, so OK gives no command.
        /// </summary>
        [Fact]
        public void ASecondGenerateThatFindsNoDifferencesLeavesNoCommands()
        {
            string original = Folder();
            // The original folder describes one table; the target folder is empty, so the only
            // difference is a dropped table.
            File.WriteAllText(Path.Combine(original, "Old.xml"), "<table name=\"Old\"/>");
            using (var dialog = new SqlPatchDialog())
            {
                dialog.Show();
                Get<TextEdit>(dialog, "textBoxOriginal").Text = original;
                Get<TextEdit>(dialog, "textBoxTarget").Text = Folder();
                Get<SimpleButton>(dialog, "buttonGenerate").PerformClick();
                Assert.Equal(new[] { "DROP TABLE [Old]" }, dialog.CheckedCommands);

                // A fresh empty original against the empty target: no differences, and the earlier
                // command must not remain.
                Get<TextEdit>(dialog, "textBoxOriginal").Text = Folder();
                Get<SimpleButton>(dialog, "buttonGenerate").PerformClick();
                Assert.Empty(dialog.CheckedCommands);
            }
        }

        [Fact]
        public void RequiredPatchesHaveNoDuplicateIdsAndKeepTheirOrder()
        {
            // The patch list is built with null services; building and listing the patches needs
            // neither.
            var patches = new RequiredPatches(null, null).Patches.ToList();

            // The count of distinct IDs equals the count of patches, so no ID repeats.
            Assert.Equal(patches.Count, patches.Select(patch => patch.ID).Distinct().Count());
            Assert.Equal("ExecuteTreeRendering_ParentChild_StProc_Patch", patches.First().GetType().Name);
            Assert.Equal("AddInspectionDateFunction", patches.Last().GetType().Name);
            Func<string, int> position = name => patches.FindIndex(patch => patch.GetType().Name == name);
            // The bridge potential index migration must run after the intersections column
            // normalisation and before the roads one.
            Assert.True(position("NormaliseColumns015_intersections") < position("MigrateBridgeServicePotentialIndex"));
            Assert.True(position("MigrateBridgeServicePotentialIndex") < position("NormaliseColumns017_roadsSPI"));
        }

        /// <summary>
        /// The upgrade's split patch, built as the install builds it, over SQLite read as SQL Server: a
        /// bridge acquired and valued on 1 August 2023 is split on 1 September. The child's archive that
        /// the patch adds at the parent's August archive takes the parent's dates, as the child's other
        /// rows now do, not the split date.
        /// </summary>
        [Fact]
        public void TheSplitPatchDatesTheChildsNewArchiveAsItsParentNotAtTheSplit()
        {
            // Loads the asset category definitions from the XML resources beside the test assembly
            // and parses them through the same parser chain the install uses.
            var xml = new XmlResourceService(AppDomain.CurrentDomain.BaseDirectory);
            var register = new AssetRegisterService(new AssetIndexXmlCacheParser(new AssetIndexXmlPhase2Parser(new AssetIndexXmlPhase1Parser(xml), xml, new ControlBuilderService())));
            // Every Bridges column but uniqueID, with byte arrays declared as BLOB and the rest
            // untyped, so the SQLite tables accept any value the category defines.
            string columns = string.Join(", ", register.GetAssetCategoryByIdentifier("Bridges").DataMetadata.ToDataTable().Columns.Cast<DataColumn>()
                .Where(column => column.ColumnName != "uniqueID").Select(column => column.ColumnName + (column.DataType == typeof(byte[]) ? " BLOB" : "")));
            // The file name is new each run; the provider type reads the SQLite file as SQL
            // Server.
            var database = new DatabaseService("Data Source=" + Path.Combine(Folder(), "myData.db") + ";Initial Catalog=myData") { ProviderType = "MyData.Tests.SqlServerOnSqlite" };
            using (var connection = database.CreateConnection())
            {
                connection.Open();
                // Sets up the parent bridge 1 and child 2, each with a live row and one archive
                // row (August 1 12:00 and September 1 10:00), the valuation period from
                // 2023-07-01, and the sub-asset row that links them.
                foreach (string sql in new[] {
                    "CREATE TABLE Bridges (uniqueID INTEGER PRIMARY KEY, " + columns + ")",
                    "CREATE TABLE Bridges_archived (uniqueID, " + columns + ", _Timestamp DATETIME, PRIMARY KEY (uniqueID, _Timestamp))",
                    ShippedSchema.Table("ValuationPeriods"), "INSERT INTO ValuationPeriods (startDate, closed) VALUES ('2023-07-01 00:00:00', 0)",
                    ShippedSchema.Table("SubAssets"), "INSERT INTO SubAssets VALUES ('Bridges', 1, 'Bridges', 2, 1, '2023-09-01 10:00:00', 40)",
                    "INSERT INTO Bridges (uniqueID, assetID, deckArea, acquisitionDate, valuationDate) VALUES (1, 'BR-1', 100, '2023-08-01 00:00:00', '2023-08-01 00:00:00'), (2, 'BR-1a', 40, '2023-09-01 00:00:00', '2023-09-01 00:00:00')",
                    "INSERT INTO Bridges_archived (uniqueID, assetID, deckArea, acquisitionDate, valuationDate, _Timestamp) VALUES (1, 'BR-1', 100, '2023-08-01 00:00:00', '2023-08-01 00:00:00', '2023-08-01 12:00:00'), (2, 'BR-1a', 40, '2023-09-01 00:00:00', '2023-09-01 00:00:00', '2023-09-01 10:00:00')" })
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = sql;
                        command.ExecuteNonQuery();
                    }
                }
                // as the utility sets them up before its install
                ValuationPeriodManager.Instance = new ValuationPeriodManager(database);
                FinancialYearHelper.Instance = new FinancialYearHelper(database);

                // Single throws unless exactly one patch of this type is in the list.
                var patch = new RequiredPatches(register, database).Patches.OfType<MigrateSplitAssetDatatouseitWithoutReevaluating>().Single();
                // Execute returns true when the migration succeeds on this connection.
                Assert.True(patch.Execute(connection));

                // The child's archive at the parent's August timestamp, 2023-08-01 12:00, is the
                // row the patch adds.
                var added = new ArchiveHelper(register.GetAssetCategoryByIdentifier("Bridges"), database).GetArchive(2, new DateTime(2023, 8, 1, 12, 0, 0), connection);
                // Its acquisition date is the parent's 2023-08-01, not the split date of
                // 2023-09-01.
                Assert.Equal(new DateTime(2023, 8, 1), Assert.Single(added.Rows.Cast<DataRow>())["acquisitionDate"]);
            }
        }
    }
}
