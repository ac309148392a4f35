/*
 * Runs a wizard that walks an administrator through four pages: a readme, the choice of a global
 * configuration file, database testing or installation, and licence loading. The path in
 * textBoxGlobalConfigPath is the hub: a name ending in ".config" enables Next, entering the
 * database page loads it into _preference through LoadPreference, and the same call runs before
 * every configuration, install or test action. Leaving the database page needs a non-blank
 * database and a successful admin login, cached in static fields. Install and test lock the UI,
 * optionally impersonate a Windows user, then hand a list of progress items to a presenter whose
 * completion event unlocks the UI and reports the outcome.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cysalix.Common.Impersonation;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using Cysalix.Controls.ProgressControl.Multiple.Models;
using Cysalix.Controls.ProgressControl.Multiple.Views;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Database;
using Cysalix.Data.Database.XPO;
using Cysalix.Licence;
using Cysalix.Licence.Installer;
using log4net;
using MyData.Admin.Helpers;
using MyData.Admin.Services;
using MyData.Components.Combinations;
using MyData.Components.License;
using MyData.Components.Scaling.Data;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Components.Services.ScriptServices;
using MyData.Components.ValuationPatterns;
using MyData.Components.ValuationPeriod;
using MyData.Components.Weighting;
using MyData.Core.Preferences;
using MyData.Core.Preferences.Presenter;
using MyData.Licence;
using MyData.Resource;
using MyData.Util;

namespace MyData.Admin
{
    public partial class AdminForm : Crownwood.Magic.Forms.WizardDialog
    {
        /// <summary>
        /// One logger for every instance; used for both diagnostics and the user-visible outcome
        /// messages written after an operation.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AdminForm));
        /// <summary>
        /// Read once when the type is first used; this folder feeds every XmlResourceService and
        /// both script services, so all installs from this process use the same resource location.
        /// </summary>
        private static readonly string CurrentPath = MDUtilities.ApplicationDataPath;

        /// <summary>
        /// Rebuilt from the current path each time LoadPreference succeeds; LoadLicenceForm and the
        /// install path read it, so they depend on an earlier successful LoadPreference.
        /// </summary>
        private Preference _preference;
        /// <summary>
        /// Holds the Windows impersonation from the last different-user run; it is disposed at the
        /// start of the next PerformImpersonationAndStartOperation call.
        /// </summary>
        private ImpersonateHelper _impersonateHelper;
        /// <summary>
        /// The presenter driving the current progress list; its ProgressCompleted handler is
        /// detached before it is replaced and when the form closes.
        /// </summary>
        private MultipleProgressBarPresenter _progressBarPresenter;
        /// <summary>
        /// Assigned both by the install button and by InitializeLicenseLoader (with a different
        /// second argument), so whichever ran last is the one InstallAssetRegister and the licence
        /// installer receive.
        /// </summary>
        private IVariableManagerService _variableManagerService;
        private AccessControlManager _accessControlManager;
        /// <summary>
        /// Created once in the constructor and shared by every step: preference loading,
        /// blank-database checks, connection setup, install and test.
        /// </summary>
        private readonly DatabaseInstallationService _dbInstallationService;
        /// <summary>
        /// Only assigned in InitializeLicenseLoader; PerformImpersonationAndStartOperation closes
        /// it at its end if it is still open.
        /// </summary>
        private DbConnection _dbConnection;
        /// <summary>
        /// Static, so it outlives the form instance; set only when a blank database asks for a new
        /// admin password, then passed to InstallAssetRegister.
        /// </summary>
        private static string _adminPassword;
        /// <summary>
        /// Static login cache: once true, IsMyDataAdminUser skips the login dialog until a new
        /// .config path is entered.
        /// </summary>
        private static bool _adminUserAuthenticated;
        private LicenseLoader _loader;
        /// <summary>
        /// The flag passed to RemoveMenu so its second argument is read as a zero-based item
        /// position rather than a command identifier.
        /// </summary>
        private const int MfByposition = 0x400;

        /// <summary>
        /// Win32 imports used only by ToggleEditiblityOfCloseButton to drop or restore the Close
        /// entry of the window menu.
        /// </summary>
        [DllImport("User32")]
        private static extern int RemoveMenu(IntPtr hMenu, int nPosition, int wFlags);

        [DllImport("User32")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("User32")]
        private static extern int GetMenuItemCount(IntPtr hWnd);

        /// <summary>
        /// InitializeComponent must run first so the wizard pages exist; the installation service
        /// is then built with resources rooted at CurrentPath, and it is the one instance used for
        /// the life of the form.
        /// </summary>
        public AdminForm()
        {
            InitializeComponent();
            IXmlResourceService xmlResourceService = new XmlResourceService(CurrentPath);
            var controlBuilder = new ControlBuilderService();
            _dbInstallationService = new DatabaseInstallationService(xmlResourceService, controlBuilder);
        }

        /// <summary>
        /// Fills the welcome page and sets the initial state of the database page; any exception
        /// here only replaces the readme text, so the form still opens.
        /// </summary>
        private void AdminForm_Load(object sender, EventArgs e)
        {
            Logger.InfoFormat("Running Admin Utility version {0}...", MyData.Core.Version.MyVersion.FullVersion);
            try
            {
                //Load introduction text in richTextBoxReadme
                Assembly assembly = Assembly.GetExecutingAssembly();
                // The readme is an embedded resource named after the assembly plus ".Admin.rtf";
                // when that resource is absent the stream is null and the readme box simply stays
                // empty.
                string resourceName = Assembly.GetExecutingAssembly().GetName().Name + ".Admin.rtf";
                using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                {
                    if (stream != null)
                    {
                        richTextBoxReadme.LoadFile(stream, RichTextBoxStreamType.RichText);
                    }
                }

                // The progress list is hidden in the designer and made visible here, so it appears
                // on the database page from the start.
                layoutControlItemProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                wizardPageWelcome.SubTitle = string.Format("Welcome to Cysalix Admin Application{2}{2}Version {0} © {1} Cysalix Pty Ltd. All rights reserved.", MyData.Core.Version.MyVersion.FullVersion,
                    DateTime.Now.Year, Environment.NewLine);

                // Selecting index 1 and then 0 forces SelectedIndexChanged to run for the first
                // item: EditValue already selects index 0, so setting 0 alone would not change the
                // index and the handler that hides the credentials group and sets the buttons
                // would not run.
                radioGroupRunAs.SelectedIndex = 1;
                radioGroupRunAs.SelectedIndex = 0;
            }
            catch (Exception)
            {
                richTextBoxReadme.Text = "Unable to load introduction text";
            }
        }

        /// <summary>
        /// Detaches the completion handler so a progress run that finishes after closing does not
        /// call back into this form.
        /// </summary>
        private void AdminForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_progressBarPresenter != null)
            {
                _progressBarPresenter.ProgressCompleted -= progressBarPresenter_ProgressCompleted;
            }
        }

        /// <summary>
        /// Page-entry hook: the config page keeps Next disabled until a path is present, the
        /// database page reloads preferences from the current path, and the licence page builds the
        /// licence loader and control afresh on each visit.
        /// </summary>
        private void wizardControl_WizardPageEnter(Crownwood.Magic.Controls.WizardPage wp, Crownwood.Magic.Controls.WizardControl wc)
        {
            if (wp == wizardPageConfig)
            {
                if (string.IsNullOrEmpty(textBoxGlobalConfigPath.Text))
                {
                    // Only disables; textBoxGlobalConfigPath_TextChanged is what re-enables Next,
                    // and only for a name ending in ".config".
                    wizardControl.NextButton.Enabled = false;
                }
            }
            else if (wp == wizardPageOperation)
            {
                LoadPreference();
            }
            else if (wp == wizardPageLicense)
            {
                InitializeLicenseLoader();
            }
        }

        /// <summary>
        /// Guards leaving the database page (index 2 in the page order welcome, config, database,
        /// licence); cancelling the event keeps the wizard on that page.
        /// </summary>
        private void wizardControl_NextClick(object sender, CancelEventArgs e)
        {
            var wc = sender as Crownwood.Magic.Controls.WizardControl;
            if (wc == null)
            {
                return;
            }

            if (wc.SelectedIndex == 2)
            {
                // A blank database has nothing for the licence page to work with, so the user must
                // install it before moving on.
                if (_dbInstallationService.IsBlankMyDataDatabase())
                {
                    Logger.DebugFormat("It's a new myData database. Need to installed the database first.");
                    MessageBox.Show(this, "It's a new myData database. Need to installed the database first.", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }
                // The connection is set up before the login so IsMyDataAdminUser can check the
                // user against this database.
                _dbInstallationService.InitConnection();
                if (!IsMyDataAdminUser())
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Returns true when the current path loads; on failure it returns false after either
        /// deleting the file (Yes) or clearing the path and returning to the config page (No), and
        /// callers skip their action on false.
        /// </summary>
        private bool LoadPreference()
        {
            try
            {
                _preference = new PreferenceInstall(textBoxGlobalConfigPath.Text);
                _dbInstallationService.LoadPreference(_preference.GlobalConfigPath);
            }
            catch (Exception ex)
            {
                Logger.WarnFormat("Error loading configuration file: {0}", ex.Message);
                DialogResult result = MessageBox.Show(
                    this,
                    "It looks like your configuration file was corrupted. Do you want to reset the settings?",
                    "Warning",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Deleting the file means the next load starts from a missing file rather than
                    // the unreadable one; the method still returns false, so the current action is
                    // skipped.
                    File.Delete(textBoxGlobalConfigPath.Text);
                }
                else
                {
                    // Clearing the text fires TextChanged, which disables Next and shows the
                    // extension error, so the user must pick a file again before continuing.
                    textBoxGlobalConfigPath.Text = string.Empty;
                    wizardControl.TabControl.SelectedTab = wizardPageConfig;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Index 0 is the current user: the credentials group is hidden and both action buttons are
        /// enabled. Index 1 shows and expands the group but leaves the buttons disabled until all
        /// three credential fields are filled.
        /// </summary>
        private void radioGroupRunAs_SelectedIndexChanged(object sender, EventArgs e)
        {
            layoutControlGroupAuthentication.Visibility = radioGroupRunAs.SelectedIndex == 0 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlGroupAuthentication.Enabled = radioGroupRunAs.SelectedIndex == 1;
            layoutControlGroupAuthentication.Expanded = layoutControlGroupAuthentication.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // Credentials are cleared on every switch so values typed for one mode never carry
            // into the other.
            txtDomain.Text = String.Empty;
            txtUserName.Text = String.Empty;
            txtPassword.Text = String.Empty;

            // Set after the fields are cleared, so these lines give the final button state even if
            // clearing the fields raised the EditValueChanged handlers.
            btnInstallUpgrade.Enabled = radioGroupRunAs.SelectedIndex == 0;
            btnTest.Enabled = (radioGroupRunAs.SelectedIndex == 0);
        }

        /// <summary>
        /// All three credential handlers apply the same rule, so whichever field changes last
        /// decides: both buttons are enabled only when domain, user name and password are all
        /// non-empty.
        /// </summary>
        private void txtDomain_EditValueChanged(object sender, EventArgs e)
        {
            btnTest.Enabled = !string.IsNullOrEmpty(txtDomain.Text) && !string.IsNullOrEmpty(txtUserName.Text) && !string.IsNullOrEmpty(txtPassword.Text);
            btnInstallUpgrade.Enabled = !string.IsNullOrEmpty(txtDomain.Text) && !string.IsNullOrEmpty(txtUserName.Text) && !string.IsNullOrEmpty(txtPassword.Text);
        }

        private void txtUserName_EditValueChanged(object sender, EventArgs e)
        {
            btnTest.Enabled = !string.IsNullOrEmpty(txtDomain.Text) && !string.IsNullOrEmpty(txtUserName.Text) && !string.IsNullOrEmpty(txtPassword.Text);
            btnInstallUpgrade.Enabled = !string.IsNullOrEmpty(txtDomain.Text) && !string.IsNullOrEmpty(txtUserName.Text) && !string.IsNullOrEmpty(txtPassword.Text);
        }

        private void txtPassword_EditValueChanged(object sender, EventArgs e)
        {
            btnTest.Enabled = !string.IsNullOrEmpty(txtDomain.Text) && !string.IsNullOrEmpty(txtUserName.Text) && !string.IsNullOrEmpty(txtPassword.Text);
            btnInstallUpgrade.Enabled = !string.IsNullOrEmpty(txtDomain.Text) && !string.IsNullOrEmpty(txtUserName.Text) && !string.IsNullOrEmpty(txtPassword.Text);
        }

        /// <summary>
        /// Chooses a path for a new configuration file; any existing file at that path is deleted
        /// so the path names a file that does not exist yet.
        /// </summary>
        private void buttonGlobalConfigNew_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog())
            {
                setSaveFileDialoguePreferences(dialog);

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // A path that contains "MyData.exe" after its first character, such as a
                    // folder path ending in "MyData.exe.config", is refused, and the user gets one
                    // more chance to pick a different file.
                    if (dialog.FileName.IndexOf("MyData.exe", StringComparison.CurrentCultureIgnoreCase) > 0)
                    {
                        MessageBox.Show(
                            this,
                            String.Format("It is forbidden to over-write {1} application Configuration file.{0}{0}Please consider selecting different location/file name for your configuration file.", Environment.NewLine, "Cysalix myData"),
                            "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        textBoxGlobalConfigPath.Text = string.Empty;
                        // Reset clears the title, filter and start folder as well as the file
                        // name, so the preferences are applied again before the second dialog.
                        dialog.Reset();
                        setSaveFileDialoguePreferences(dialog);
                        // Cancelling the second dialog, or picking a forbidden name again, returns
                        // with the path box left empty.
                        if (dialog.ShowDialog(this) != DialogResult.OK ||
                            dialog.FileName.IndexOf("MyData.exe", StringComparison.CurrentCultureIgnoreCase) > 0)
                        {
                            return;
                        }
                    }

                    textBoxGlobalConfigPath.Text = dialog.FileName;
                    if (File.Exists(dialog.FileName))
                    {
                        try
                        {
                            // If the old file cannot be deleted the error is shown and the path is
                            // cleared, which through TextChanged disables Next again.
                            File.Delete(dialog.FileName);
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show(this, exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            textBoxGlobalConfigPath.Text = string.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by both showings of the Save dialog in buttonGlobalConfigNew_Click: starts in the
        /// user's documents folder and offers .config files first.
        /// </summary>
        private void setSaveFileDialoguePreferences(SaveFileDialog dialog)
        {
            dialog.Title = "New";
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dialog.AutoUpgradeEnabled = true;
            dialog.Filter = "Configuration File (*.config)|*.config|All Files(*.*)|*.*";
        }

        /// <summary>
        /// Opens an existing configuration file, starting in the folder of the current path when
        /// that folder exists and in the documents folder otherwise.
        /// </summary>
        private void buttonGlobalConfigOpen_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Multiselect = false;
                dialog.Filter = "Configuration File (*.config)|*.config|All Files(*.*)|*.*";
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (!string.IsNullOrEmpty(textBoxGlobalConfigPath.Text))
                {

                    // GetDirectoryName returns null for a root path, so it becomes an empty
                    // string, for which Directory.Exists is false and the documents folder is
                    // kept.
                    string dirname = Path.GetDirectoryName(textBoxGlobalConfigPath.Text) ?? "";
                    if (Directory.Exists(dirname))
                    {
                        dialog.InitialDirectory = Path.GetDirectoryName(textBoxGlobalConfigPath.Text);
                    }
                }
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBoxGlobalConfigPath.Text = dialog.FileName;
                }
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Any path ending in ".config", in any letter case, clears the error and enables both the
        /// configuration button and Next; anything else, including empty text, shows the error and
        /// disables both.
        /// </summary>
        private void textBoxGlobalConfigPath_TextChanged(object sender, EventArgs e)
        {

            if (textBoxGlobalConfigPath.Text.EndsWith(".config", StringComparison.InvariantCultureIgnoreCase))
            {
                errorProvider.SetError(textBoxGlobalConfigPath, string.Empty);
                buttonGlobalConfigDialog.Enabled = true;
                wizardControl.NextButton.Enabled = true;
                // A new valid path may point at a different database, so the cached admin login is
                // dropped and the next IsMyDataAdminUser call asks again.
                _adminUserAuthenticated = false;
            }
            else
            {
                errorProvider.SetError(textBoxGlobalConfigPath, "Global configuration file must have .config file extension");
                buttonGlobalConfigDialog.Enabled = false;
                wizardControl.NextButton.Enabled = false;
            }
        }

        /// <summary>
        /// Reloads the preferences from the current path, opens the editing dialog on them and
        /// saves _preference once the dialog closes, however it closed; nothing happens if loading
        /// fails.
        /// </summary>
        private void buttonGlobalConfigDialog_Click(object sender, EventArgs e)
        {
            if (LoadPreference())
            {
                IPreferenceDialoguePresenter presenter = new PreferenceDialoguePresenter(_preference);
                presenter.LoadUIDialog(this);
                _preference.Save();

            }
        }

        /// <summary>
        /// Install path: after preferences load, a set of managers is created over the installation
        /// service's database service and assigned to static properties, so code that reaches them
        /// through those statics uses this database; the XPO default configuration gets a new
        /// connection from the same service before the install starts.
        /// </summary>
        private void buttonDatabaseInstall_Click(object sender, EventArgs e)
        {
            if (LoadPreference())
            {
                _variableManagerService = new VariableManagerService(_dbInstallationService.DatabaseService, true);

                ComboBoxItemCollectionManager.CollectionManager = new ComboBoxItemCollectionManager(
                    _dbInstallationService.DatabaseService);

                ScalingRulesManager.Manager = new ScalingRulesManager(_dbInstallationService.DatabaseService);

                WeightingManager.Instance = new WeightingManager(_dbInstallationService.DatabaseService);

                ValuationPatternManager.Manager = new ValuationPatternManager(_dbInstallationService.DatabaseService, _variableManagerService);

                MDCombinationManager.Manager = new MDCombinationManager(_dbInstallationService.DatabaseService);

                ValuationPeriodManager.Instance = new ValuationPeriodManager(_dbInstallationService.DatabaseService);

                FinancialYearHelper.Instance = new FinancialYearHelper(_dbInstallationService.DatabaseService);

                XpoUtilities.SetDefaultConfig(_dbInstallationService.DatabaseService.CreateConnection());

                PerformImpersonationAndStartOperation(false);
            }
        }

        /// <summary>
        /// The test path needs only the preferences; none of the static managers are set up before
        /// PerformImpersonationAndStartOperation(true) runs.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            if (LoadPreference())
            {
                PerformImpersonationAndStartOperation(true);
            }
        }

        #region Load Licenses

        /// <summary>
        /// Builds the licence loader over the database when the connection opens; if any step
        /// throws, a loader with no database service or variable manager is built instead, and the
        /// finally block initialises the licence status and the licence control either way.
        /// </summary>
        private void InitializeLicenseLoader()
        {
            _dbInstallationService.InitConnection();
            try
            {
                _dbConnection = _dbInstallationService.DbConnection;
                _dbConnection.Open();
                _variableManagerService = new VariableManagerService(_dbInstallationService.DatabaseService, false);
                // Registers the LicenseLoader type with the variable manager before the loader is
                // constructed with it.
                _variableManagerService.RegisterKeyFromType(typeof(LicenseLoader));
                _loader = new LicenseLoader(new List<ILicenseHandler> { new DummyLicenseHandler() },
                        new List<ILicenseContent> { new AssetIndexLicenseContent() },
                        _dbInstallationService.DatabaseService, _variableManagerService);
            }
            catch (Exception)
            {
                _loader = new LicenseLoader(new List<ILicenseHandler> { new DummyLicenseHandler() },
                    new List<ILicenseContent> { new AssetIndexLicenseContent() },
                    null, null);
            }
            finally
            {
                // The key can only be read when a variable manager exists; on failure this field
                // may still hold the one from an earlier install or from this call if the failure
                // came later.
                if (_variableManagerService != null)
                {
                    LicenseStatus.LicenceKey = _variableManagerService.GetValue("Core.LicenseKey");
                }
                LicenseStatus.Initialize(_loader, _dbConnection);
                // Content from an internal licence, or no content at all, skips the core-right
                // check.
                if (!LicenseStatus.IsInternalLicense() && LicenseStatus.LicenseContent != null)
                {
                    UpdateLicenceStatus(LicenseStatus.LicenseContent);
                }
                LoadLicenceForm();
            }
        }

        /// <summary>
        /// Wires the licence control to an installer over the current connection and the connection
        /// method from _preference, which LoadPreference must have set first; UpdateLicenceStatus
        /// is passed as the callback the control invokes with licence content.
        /// </summary>
        private void LoadLicenceForm()
        {
            var installer = new LicenseInstaller(_dbConnection, _preference.ConnectionMethod, _variableManagerService);
            var installerManager = new LicenceInstallerManager(installer, _loader, new WebClientHelper());
            var rightList = new RightList();

            IEnumerable<RightGuiRecord> rightDefinitions =
                RightGuiRecordHandler.GetRightGuiRecordList(rightList);

            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            // A version a.b.c.d becomes "a.b.c Revision d " with a trailing space.
            string formattedVersion = String.Format("{0}.{1}.{2} Revision {3} ",
                                                    version.Major, version.Minor, version.Build, version.Revision);
            loadLicenceControl.LoadLicence(installerManager, rightDefinitions, "myData", formattedVersion,
                                           UpdateLicenceStatus);
        }

        /// <summary>
        /// Only a non-internal, non-null licence that is currently valid is checked: if no right
        /// has a sub-right whose Oid is "myDataCoreOn", the status is switched to invalid with a
        /// missing-core message.
        /// </summary>
        private void UpdateLicenceStatus(AssetIndexLicenseContent content)
        {
            if (!LicenseStatus.IsInternalLicense() && content != null && LicenseStatus.IsLicenseValid)
            {
                List<RightObject> objs = content.RightObjects;
                // A null rights list or null sub-right lists count as no match rather than
                // failing.
                bool coreFound = objs != null && objs.Any(r => r.SubRights != null && r.SubRights.Any(sr => sr.Oid == "myDataCoreOn"));
                if (!coreFound)
                {
                    LicenseStatus.SetLicenseStatus("Missing myData core licence", false);
                }
            }
        }

        #endregion Load Licenses

        #region Pre Database Operations

        /// <summary>
        /// Performs the initial check.
        /// </summary>
        private bool PerformInitialCheck()
        {
            // When the service says the connection cannot be tested, nothing else runs and the UI
            // stays unlocked; otherwise the UI is locked first so the operation cannot be started
            // twice, then the connection is set up.
            bool check = _dbInstallationService.IsValidToTestConnection();
            if (check)
            {
                PreThreadOperation();
                Logger.Info("Initiating connection for installing database");
                _dbInstallationService.InitConnection();
            }
            return check;
        }

        #endregion Pre Database Operations

        #region On/After Numbers of Database Operation

        /// <summary>
        /// Runs a test (true) or an install (false). In different-user mode it impersonates first,
        /// then does the initial check; the operation only runs when both steps succeed, and for an
        /// install only after admin login and the valuation start date step. Steps add items to a
        /// list; a non-empty list is handed to a new progress presenter whose completion handler
        /// unlocks the UI.
        /// </summary>
        private void PerformImpersonationAndStartOperation(bool isTestSelected)
        {
            bool impersonationResult = false;
            bool initialCheckResult = false;

            if (_impersonateHelper != null)
            {
                // Ends any impersonation left from the previous run before a new one may start.
                _impersonateHelper.Dispose();
            }

            if (radioGroupRunAs.SelectedIndex == 1)
            {
                string domain = txtDomain.Text;
                string user = txtUserName.Text;
                string pwd = txtPassword.Text;
                bool sqlServerSecurity = false;

                if (!string.IsNullOrEmpty(domain) && !string.IsNullOrEmpty(user) && !string.IsNullOrEmpty(pwd))
                {
                    _impersonateHelper = new ImpersonateHelper(txtDomain.Text, txtUserName.Text, txtPassword.Text);
                    bool operationStatus = false;
                    try
                    {
                        _impersonateHelper.StartImpersonate();
                        // A start that does not throw but leaves IsImpersonating false keeps
                        // operationStatus false, so the failure message asks the user to check the
                        // user name and password.
                        if (_impersonateHelper.IsImpersonating)
                        {
                            operationStatus = true;
                            impersonationResult = true;
                            initialCheckResult = PerformInitialCheck();
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.Error("Error occurred while Performing Impersonation.", exception);
                        operationStatus = false;
                        // An exception points at server or directory permissions rather than the
                        // password, so the message wording changes; PostThreadOperation is called
                        // here because PerformInitialCheck may already have locked the UI.
                        sqlServerSecurity = true;
                        PostThreadOperation();
                        impersonationResult = false;
                    }

                    if (!operationStatus)
                    {
                        // {3} is filled with one of the two hints, so the message reads "...
                        // Failed. Please check ... and try again.", followed by the Yes and No
                        // choices on separate lines.
                        string message = String.Format("Impersonation for specified User {0}/{1} Failed. {3} and try again.{2}{2}Do you want specify Authentication parameters again.{2}{2}Press Yes: Specify {0}/{1} user's Credentials again.{2}Press No: To use Current User's Credentials instead.",
                            txtDomain.Text, txtUserName.Text, Environment.NewLine,
                            (sqlServerSecurity)
                            ? "Please check User access permissions in SQL Server and Active Directory"
                            : "Please check Username and Password");
                        DialogResult result = MessageBox.Show(this, message, "Impersonation Failed.", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            txtPassword.Focus();
                            // Yes returns straight away so the user can correct the credentials;
                            // nothing has run and the connection is not closed here.
                            return;
                        }
                        else
                        {
                            _impersonateHelper.StopImpersonate();
                            // Switching to index 0 fires SelectedIndexChanged, which hides and
                            // clears the credential fields. initialCheckResult stays false, so the
                            // operation itself does not run on this pass.
                            radioGroupRunAs.SelectedIndex = 0;
                            _dbInstallationService.InitConnection();
                            impersonationResult = true;
                        }
                    }
                }
                else
                {
                    // With a field missing no impersonation is attempted and impersonationResult
                    // stays false, so only the connection clean-up at the end runs.
                    MessageBox.Show(this,
                        "One or more fields are missing while performing authentication for different User.Please specify all authentication parameters and start again.", "Authentication Parameters Missing",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtDomain.Focus();
                }
            }
            else
            {
                // Current-user mode needs no impersonation, so the result is set to true directly.
                impersonationResult = true;
                initialCheckResult = PerformInitialCheck();
            }

            var progressItemModels = new List<IProgressActionItem>();

            if (impersonationResult)
            {
                if (initialCheckResult)
                {
                    try
                    {
                        if (!isTestSelected)
                        {
                            // An install needs the admin check; for a blank database this is where
                            // the new admin password is collected into _adminPassword.
                            if (IsMyDataAdminUser())
                            {
                                // The proposed financial year is the next calendar year, with its
                                // start on 1 July of the current year: with current year N,
                                // FinancialYear is N+1 and StartDate is 1 July of N, under the
                                // FinancialRangeOption.Australia range.
                                int year = DateTime.Now.Year + 1;
                                var presenter = new SetValuationStartDatePresenter(new ValuationPeriodStartDateViewModel
                                                                                       {
                                                                                           FinancialRangeOption = FinancialRangeOption.Australia,
                                                                                           FinancialYear = year,
                                                                                           StartDate = new DateTime(year - 1, 7, 1)
                                                                                       });
                                if (ValuationPeriodStartDateDialog(presenter))
                                {
                                    // The shared directory and configuration path from the loaded
                                    // preferences are copied into MDUtilities before any install
                                    // step runs.
                                    MDUtilities.MDPSharedDirPath = _preference.DefaultSharedDirectoryPath;
                                    MDUtilities.MDPConfigFilePath = _preference.GlobalConfigPath;
                                    // Database Operation will be initiated...
                                    var scriptService = new MyDataDBScriptService(CurrentPath);
                                    var resdbs = new ReportDBScriptService(CurrentPath);
                                    // The installation service is initialised again with fresh
                                    // resource and control-builder services before the install
                                    // steps add their items.
                                    _dbInstallationService.Init(new XmlResourceService(CurrentPath), new ControlBuilderService());

                                    //Creating of Sharded directories
                                    _dbInstallationService.TestAndCreateSharedDirectory(progressItemModels);

                                    // Runs after the shared-directory step and before the report
                                    // database, so progress items appear in that order; the
                                    // selected start date and range come from the presenter,
                                    // either as chosen in the dialog or the defaults built above.
                                    _dbInstallationService.InstallAssetRegister(scriptService, _variableManagerService, progressItemModels,
                                        _adminPassword, presenter.SelectedStartDate, presenter.SelectedFinancialRangeOption);

                                    _dbInstallationService.InstallReportDatabase(resdbs, progressItemModels);
                                }
                                else
                                {
                                    // Declining the start date dialog, or failing the admin check,
                                    // unlocks the UI and returns with no items queued.
                                    PostThreadOperation();
                                    return;
                                }
                            }
                            else
                            {
                                PostThreadOperation();
                                return;
                            }
                        }
                        else
                        {
                            // Testing adds its own check items to the list; none of the install
                            // steps or the admin check run.
                            _dbInstallationService.TestConfigurations(progressItemModels);
                        }
                    }
                    catch (Exception exception)
                    {
                        // Any failure while items are being prepared unlocks the UI and shows the
                        // error through the report-issue dialog; items queued before the failure
                        // are not run.
                        Logger.Error("Error occurred while checking pre-requisite of Installation/Testing", exception);
                        PostThreadOperation();
                        DisplayErrorMessage("Fatal Error",
                            string.Format("Error occurred while checking pre-requisite of Installation/Testing : {0}", exception.Message));
                        return;
                    }
                }
            }
            // With an empty list no presenter runs, so the completion handler is never called for
            // this attempt.
            if (progressItemModels.Count > 0)
            {
                if (_progressBarPresenter != null)
                {
                    // The old presenter's handler is removed first so a finished earlier run
                    // cannot raise a second completion message.
                    _progressBarPresenter.ProgressCompleted -= progressBarPresenter_ProgressCompleted;
                    _progressBarPresenter = null;
                }
                _progressBarPresenter = new MultipleProgressBarPresenter(progressItemModels.ToArray());
                _progressBarPresenter.ProgressCompleted += progressBarPresenter_ProgressCompleted;
                syncMultipleControlInstallProgress.Presenter = _progressBarPresenter;
                // Started only after the handler is attached and the control is bound, so
                // completion is always observed and the control shows every item.
                _progressBarPresenter.Execute();
            }
            // Closes the connection opened by InitializeLicenseLoader, if it is still open.
            if (_dbConnection != null)
            {
                if (_dbConnection.State != System.Data.ConnectionState.Closed)
                {
                    _dbConnection.Close();
                }
            }
        }

        #endregion On/After Numbers of Database Operation

        #region Security Helpers

        /// <summary>
        /// Reads the access manager registered under "MyData.Component.AccessControl" (by
        /// InitAccessManager) and returns its current user, or null when no manager is registered.
        /// </summary>
        private static IUser GetCurrentUser()
        {
            var manager = (AccessControlManager) AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl");
            return manager == null ? null : manager.CurrentUser;
        }

        /// <summary>
        /// Builds an admin access manager over the installation database, registers the user
        /// management descriptor, publishes it under the key GetCurrentUser reads, then refreshes
        /// it; IsMyDataAdminUser calls this before showing the login dialog.
        /// </summary>
        private void InitAccessManager()
        {
            _accessControlManager = new AdminAccessControlManager(_dbInstallationService.DatabaseService);
            _accessControlManager.RegisterDescriptor(AccessControlManager.UserManagementDescriptor);
            AppToolKit.GetInstance().RegisterComponent("MyData.Component.AccessControl", _accessControlManager);
            _accessControlManager.Refresh();
        }

        #endregion Security Helpers

        #region Local Dialog Helpers

        /// <summary>
        /// Asks for the valuation start date only when the database is blank or has no valuation
        /// period row; otherwise it returns true and the presenter keeps the defaults built by the
        /// caller.
        /// </summary>
        private bool ValuationPeriodStartDateDialog(SetValuationStartDatePresenter presenter)
        {
            if (_dbInstallationService.IsBlankMyDataDatabase() || !_dbInstallationService.HasValuationPeriodRow())
            {
                var dialog = new SetValuationStartDateDialog(presenter);
                dialog.ShowDialog();
                return dialog.DialogResult == DialogResult.OK;
            }
            return true;
        }

        /// <summary>
        /// Returns true at once when a login is cached. For an existing database it requires a
        /// login whose user is an administrator; for a blank database it asks for a new admin
        /// password instead.
        /// </summary>
        private bool IsMyDataAdminUser()
        {
            if (_adminUserAuthenticated)
            {
                Logger.DebugFormat("User has already logged into the admin utility");
                return true;
            }

            // On a blank database there are no users to log in as yet, so the other branch
            // collects the password the install will give the admin user.
            if (!_dbInstallationService.IsBlankMyDataDatabase())
            {
                InitAccessManager();
                var dlg = new UserLoginDialog("myData Administrator User Credentials");
                dlg.ShowDialog();
                // Cancelling the login, or logging in as a non-administrator, falls through to the
                // shared failure message below; a null user returns false without that message.
                if (dlg.DialogResult == DialogResult.OK)
                {
                    IUser user = GetCurrentUser();
                    if (user != null)
                    {
                        if (UserUtility.IsAdministrator(user))
                        {
                            Logger.InfoFormat("'{0}' has logged into the admin utility", user.Username);
                            _adminUserAuthenticated = true;
                            return true;
                        }
                    }
                    else
                    {
                        Logger.ErrorFormat("User is null, Please quote the following error code to your Administrator: {0}", "D0F251E4-7D9E-4F70-AF77-C1D06DBD11F6");
                        return false;
                    }
                }
            }
            else
            {
                Logger.DebugFormat("It's a new myData database. so need to set new admin user.");
                var dlg = new PasswordDialog("admin", false);
                dlg.ShowDialog();
                if (dlg.DialogResult == DialogResult.OK)
                {
                    // Kept in the static field so PerformImpersonationAndStartOperation can pass
                    // it to InstallAssetRegister; the login cache is not set here.
                    _adminPassword = dlg.Password;
                    Logger.DebugFormat("Admin password has been set.");
                    return true;
                }
                Logger.DebugFormat("Admin user has been not given. Installing process terminated.");
                return false;
            }
            Logger.InfoFormat("myData admin utility authentication process failed");
            MessageBox.Show(
                this,
                "myData can only be updated by myData admin users",
                "myData authentication process failed",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            return false;
        }

        #endregion

        #region ProgessBar Operations
        /// <summary>
        /// Runs when the progress presenter finishes: the UI is unlocked first, then the outcome is
        /// reported. Failed items are checked before cancelled ones, so a run with both is reported
        /// through the report-issue dialog.
        /// </summary>
        private void progressBarPresenter_ProgressCompleted(object sender, PropertyChangedEventArgs e)
        {
            PostThreadOperation();
            bool isAnyItemFailed = _progressBarPresenter.Model.Items.Any(item => item.Status == ItemStatus.Failed);
            bool isAnyItemCancelled =
                _progressBarPresenter.Model.Items.Any(item => item.Status == ItemStatus.Cancelled);

            string message;
            // An overall success can still contain failed or cancelled items, so the item statuses
            // choose among the three messages.
            if (_progressBarPresenter.ProgressItemResult.Result)
            {
                if (isAnyItemFailed)
                {
                    message = string.Format(
                        "Operation Completed successfully; however one or more items failed. Please check the installation log to review more details");
                    Logger.Info(message);
                    ReportAdminUtilityIssue.ShowReportIssueDialog(message);
                }
                else if (isAnyItemCancelled)
                {
                    message = string.Format("Operation has been cancelled by myData admin user");
                    Logger.Info(message);
                    MessageBox.Show(this, message, "myData upgrade process failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    message = string.Format("Operation Completed successfully.");
                    Logger.Info(message);
                    MessageBox.Show(this, message, "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                message = string.Format("An error has occurred while installing/testing Database. Please contact your system administrator.{0}{1}", Environment.NewLine,
                                _progressBarPresenter.ProgressItemResult.Message);
                Logger.Error(message);
                // On failure the user can go straight to the configuration dialog, which reloads
                // and saves the preferences through buttonGlobalConfigDialog_Click.
                if (ReportAdminUtilityIssue.OpenConfigFileDialog(message, "Error"))
                {
                    buttonGlobalConfigDialog_Click(this, new EventArgs());
                }
            }
        }
        #endregion ProgessBar Operations

        #region Menu X button Function Helpers

        /// <summary>
        /// Used with Invoke so DisableCloseButton can call itself again on the UI thread.
        /// </summary>
        private delegate void DisableCloseButtonDelegate(bool isEnabled);

        /// <summary>
        /// Used with Invoke so DisplayErrorMessage can call itself again on the UI thread.
        /// </summary>
        private delegate void DisplayErrorMessageCallback(string title, string message);

        /// <summary>
        /// Prepares the controls for the thread operation.
        /// </summary>
        private void PreThreadOperation()
        {
            // Removes the window's Close command and disables every wizard and action button so
            // the form cannot be closed or navigated while an operation is starting or running.
            DisableCloseButton(false);
            wizardControl.CloseButton.Enabled = false;
            wizardControl.BackButton.Enabled = false;
            wizardControl.NextButton.Enabled = false;
            reportIssueButton1.Enabled = false;
            if (radioGroupRunAs.SelectedIndex == 1)
            {
                // In different-user mode the collapsed group caption keeps showing which account
                // is in use, for example "Windows Credentials (Username: DOMAIN/user)".
                layoutControlGroupAuthentication.Text = string.Format("{0} (Username: {1}/{2})", "Windows Credentials",
                                                                      txtDomain.Text, txtUserName.Text);
                layoutControlGroupAuthentication.Expanded = false;
                layoutControlGroupAuthentication.Enabled = false;
            }
            else
            {
                layoutControlGroupAuthentication.Text = "Windows Credentials";
                layoutControlGroupAuthentication.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            }
            radioGroupRunAs.Enabled = false;
            btnTest.Enabled = false;
            btnInstallUpgrade.Enabled = false;
        }

        /// <summary>
        /// Restores the controls after the thread operation.
        /// </summary>
        private void PostThreadOperation()
        {
            // Re-enables both action buttons whatever the credential fields hold, unlike the
            // EditValueChanged handlers, and restores the window's Close command last.
            wizardControl.CloseButton.Enabled = true;
            wizardControl.BackButton.Enabled = true;
            wizardControl.NextButton.Enabled = true;
            reportIssueButton1.Enabled = true;
            radioGroupRunAs.Enabled = true;
            btnInstallUpgrade.Enabled = true;
            btnTest.Enabled = true;
            if (radioGroupRunAs.SelectedIndex == 1)
            {
                layoutControlGroupAuthentication.Enabled = true;
                layoutControlGroupAuthentication.Expanded = false;
            }
            DisableCloseButton(true);
        }

        /// <summary>
        /// Can be called from any thread: off the UI thread it re-invokes itself there before
        /// showing the message in the report-issue dialog.
        /// </summary>
        internal void DisplayErrorMessage(string title, string message)
        {
            if (InvokeRequired)
            {
                var d = new DisplayErrorMessageCallback(DisplayErrorMessage);
                Invoke(d, new object[] { title, message });
                return;
            }

            ReportAdminUtilityIssue.ShowReportIssueDialog(message);
        }

        /// <summary>
        /// Disables the close button.
        /// </summary>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        public void DisableCloseButton(bool isEnabled)
        {
            // Despite its name, true restores the Close command and false removes it; the call is
            // moved to the UI thread first because the window handle is used.
            if (InvokeRequired)
            {
                var d = new DisableCloseButtonDelegate(DisableCloseButton);
                Invoke(d, new object[] { isEnabled });
                return;
            }
            ToggleEditiblityOfCloseButton(isEnabled);
        }

        /// <summary>
        /// Toggles the Editiblity Of closeButton.
        /// </summary>
        /// <param name="isEnable">if set to <c>true</c> [is enable].</param>
        public void ToggleEditiblityOfCloseButton(bool isEnable)
        {
            // With bRevert true, GetSystemMenu resets the window menu to its default, which brings
            // the Close item back. With false it returns the current menu, and the last item is
            // then removed. So the same call both restores and removes the close command,
            // depending on isEnable.
            // Where there is no user32 (Mono on Linux) the window menu is the window manager's:
            // the close command stays as it is.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }
            IntPtr hMenu = GetSystemMenu(Handle, isEnable);
            int count = GetMenuItemCount(hMenu);
            // With the default menu of, say, 7 items, count is 7 and position 6, the last item, is
            // removed; when bRevert is true the menu was reset first, so its restored Close item
            // is the one that ends up in place.
            RemoveMenu(hMenu, count - 1, MfByposition);
        }
        #endregion Menu X button Function Helpers

        /// <summary>
        /// Both Report Issue buttons share this handler and open the report dialog with no message
        /// text.
        /// </summary>
        private void buttonReportIssue_Click(object sender, EventArgs e)
        {
            ReportAdminUtilityIssue.ShowReportIssueDialog(string.Empty);
        }
    }
}
