/*
 * Keeps a saved list of global configuration files and, through the splash view's events, turns
 * the chosen one into loaded services and a signed-in user. The constructor reads the list from an
 * XML file, merges the path from the program's own config and subscribes to the view;
 * ShowSplashView then fills the view. Picking a file calls LoadServices, which resets the service
 * helper and steps through preference, database, licence and service registration. Only a true
 * result saves the path as default and opens the login dialog. A successful login stores the user
 * name, raises LoadServiceCompleted and closes the form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Cysalix.Data.Database;
using Cysalix.Licence;
using log4net;
using MyData.Components.ApplicationCustomization;
using MyData.Components.Security;
using MyData.Components.Security.ConfigControl;
using MyData.Components.Services.LoggingAppenders;
using MyData.Core;
using MyData.Core.Preferences;
using MyData.ServiceLoader;
using MyData.Util;
using Unity;

namespace MyData.SplashScreen
{
    /// <summary>
    /// Drives the start: the configuration file chosen on the splash view gives the global
    /// configuration, through which the database is reached and checked, the licence validated,
    /// the services registered and the user signed in; then LoadServiceCompleted fires. A failure
    /// is written to the view's status box and the start goes no further.
    /// </summary>
    public class SplashViewPresenter : ISplashViewPresenter
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(SplashViewPresenter));

        private readonly ISplashView _view;
        private readonly MyDataServiceHelper _serviceHelper;
        /// <summary>
        /// Where the selection list is kept on disk; every SaveSelection rewrites the whole file
        /// from _configurationSelection.
        /// </summary>
        private readonly string _selectionFilePath;
        /// <summary>
        /// In-memory list of configuration paths, default and recent user, changed by the view's
        /// handlers and written back after each change.
        /// </summary>
        private readonly ConfigurationSeletion _configurationSelection;

        public SplashViewPresenter(ISplashView view, MyDataServiceHelper serviceHelper, MyDataConfigSection localConfig, string selectionFilePath)
        {
            _view = view;
            _serviceHelper = serviceHelper;
            _selectionFilePath = selectionFilePath;
            // LoadSelection returns a new, empty selection when the file is missing or the
            // XmlSerializer cannot read it, so the steps below always have a list to work on.
            _configurationSelection = LoadSelection(selectionFilePath);
            // The program's own config may name a global configuration: it is offered first.
            if (localConfig != null && !string.IsNullOrEmpty(localConfig.GlobalConfigPath) && File.Exists(localConfig.GlobalConfigPath))
            {
                _configurationSelection.Add(localConfig.GlobalConfigPath);
                _configurationSelection.SetDefaultConfiguration(localConfig.GlobalConfigPath);
            }
            // Nothing here is saved: the merged and cleaned list reaches disk only at the next
            // SaveSelection.
            _configurationSelection.CleanUp();

            _view.ConfigurationFileAdded += OnConfigurationFileAdded;
            _view.ConfigurationFileRemoved += OnConfigurationFileRemoved;
            _view.ConfigurationFileSelected += OnConfigurationFileSelected;
            _view.AttemptLogin += OnAttemptLogin;
            _view.AttemptLoginCancel += OnAttemptLoginCancel;
        }

        public IUnityContainer ServiceUnityContainer
        {
            get { return _serviceHelper.ServiceUnityContainer; }
        }

        public IMyDataPackageDescriptor PackageDescriptors
        {
            // Checking IsRegistered first gives null instead of a failed Resolve when no
            // descriptor is registered, so callers must allow for null.
            get { return ServiceUnityContainer.IsRegistered<IMyDataPackageDescriptor>() ? ServiceUnityContainer.Resolve<IMyDataPackageDescriptor>() : null; }
        }

        /// <summary>
        /// The global configuration of the current start, registered as "MyData.Core.Preference".
        /// </summary>
        public Preference PreferenceSystem { get; private set; }

        public event EventHandler LoadServiceCompleted;

        public Form ShowSplashView()
        {
            _view.SetConfigurationAutoLogin(_configurationSelection.AutoLogin);
            // The list is always drawn from ValidConfigurations of the selection, not from what
            // the view held before.
            _view.LoadConfigurations(_configurationSelection.ValidConfigurations, _configurationSelection.DefaultConfiguration);
            return _view.ShowForm();
        }

        private void OnConfigurationFileAdded(string path)
        {
            _configurationSelection.Add(path);
            // Saved before the view is refilled, so the file matches the list even if refilling
            // the view throws.
            SaveSelection();
            _view.LoadConfigurations(_configurationSelection.ValidConfigurations, _configurationSelection.DefaultConfiguration);
        }

        private void OnConfigurationFileRemoved(string path)
        {
            _configurationSelection.Remove(path);
            SaveSelection();
            _view.LoadConfigurations(_configurationSelection.ValidConfigurations, _configurationSelection.DefaultConfiguration);
        }

        private void OnConfigurationFileSelected(string path)
        {
            // The close button is set with false for the whole load and with true in the finally
            // block, so a thrown exception still restores it.
            _view.ResetStatusBoxContent();
            _view.ShowStatusBoxWithBackButton(path);
            _view.DisableCloseButton(false);
            try
            {
                // The path is added and made default only after a true result, so a refused or
                // failing configuration never becomes the default.
                if (LoadServices(path))
                {
                    _configurationSelection.Add(path);
                    _configurationSelection.SetDefaultConfiguration(path);
                    SaveSelection();
                    // The remembered user name is passed in, so the login dialog can offer the
                    // last user who signed in.
                    _view.LoadAuthenticationDialog(_configurationSelection.RecentUser);
                }
                else
                {
                    // On refusal, LoadServices has already put the reason in the status text; here
                    // only the path's image in the list changes.
                    _view.ChangeConfigFileControlImage(true, path);
                }
            }
            catch (Exception ex)
            {
                Log.Error("The start failed with configuration " + path, ex);
                _view.ChangeConfigFileControlImage(true, path);
                // Any exception during the load ends up here: it is logged with the path and its
                // details go to the status box.
                _view.AddFirstOnlyExceptionDetails(ex);
            }
            finally
            {
                _view.DisableCloseButton(true);
            }
        }

        /// <summary>
        /// The services in MyDataServiceHelper's order. False when the database or the licence is
        /// refused: the start stops there.
        /// </summary>
        internal bool LoadServices(string globalConfigPath)
        {
            // Reset first, so a second attempt after a refused or failed one does not start from
            // the helper state of the earlier attempt.
            _serviceHelper.ResetServiceHelper();
            // The path is published before anything is read and is not cleared if the load later
            // fails.
            MDUtilities.MDPConfigFilePath = globalConfigPath;

            _view.StatusText = "Reading the configuration " + globalConfigPath;
            var preference = new PreferenceUser(globalConfigPath);
            PreferenceSystem = preference;
            // Unregistering first means the name "MyData.Core.Preference" holds the preference of
            // this attempt, even when an earlier attempt registered one.
            AppToolKit.GetInstance().UnregisterComponent("MyData.Core.Preference");
            AppToolKit.GetInstance().RegisterComponent("MyData.Core.Preference", preference);
            // When the shared directory does not exist, MDPSharedDirPath keeps whatever value it
            // had before.
            if (Directory.Exists(preference.SharedDirectoryPath))
            {
                MDUtilities.MDPSharedDirPath = preference.SharedDirectoryPath;
            }

            _view.StatusText = "Connecting to the database";
            // The second overload does the checks, so a caller can also pass its own Preference
            // and database service.
            return LoadServices(preference, new DatabaseServiceFactory(preference.ConnectionString).DatabaseService);
        }

        internal bool LoadServices(Preference preference, IDatabaseService databaseService)
        {
            _serviceHelper.InitDatabaseService(databaseService);
            // Both database services are set before any check, because ValidateDatabase and
            // ValidateLicense run on the helper that holds them.
            _serviceHelper.InitReportDatabaseSevice(preference);

            _view.StatusText = "Checking the database";
            // A refused database stops the start before the logger switch, the licence check and
            // service registration.
            if (!_serviceHelper.ValidateDatabase())
            {
                _view.StatusText = "The database is not at the version this program needs.";
                return false;
            }
            // The "MyData" logger is set only once the database has passed its check.
            LoggerService.SetLogger("MyData");

            _view.StatusText = "Checking the licence";
            if (!_serviceHelper.ValidateLicense())
            {
                _view.StatusText = LicenseStatus.StatusMessage;
                return false;
            }
            // With no LicenseContent, the view is given null as the licensee.
            _view.SetLicenseeInformation(LicenseStatus.LicenseContent != null ? LicenseStatus.LicenseContent.LicenseTo : null);

            _view.StatusText = "Loading the services";
            // Basic services and the access control manager are registered only when both checks
            // pass, and in this order.
            _serviceHelper.RegisterBasicServices();
            _serviceHelper.InitAccessControlManager();
            return true;
        }

        private void OnAttemptLogin(string username, string password)
        {
            // IAccessControlManager is taken from the container that the load step filled.
            var accessControlManager = ServiceUnityContainer.Resolve<IAccessControlManager>();
            bool isUserValid = accessControlManager.AuthenticateUser(username, password);
            // The view is told the result in both cases; on a refusal the method returns and the
            // splash stays open for another try.
            _view.SetValidateUserState(isUserValid);
            if (!isUserValid) return;

            // The user name is remembered and saved only after a successful sign-in.
            _configurationSelection.RecentUser = username;
            SaveSelection();
            // Set before LoadServiceCompleted fires and before CloseForm, so both see a completed
            // load.
            _view.IsLoadCompletedSuccess = true;
            // The check avoids a null reference when nothing has subscribed to the event.
            if (LoadServiceCompleted != null)
            {
                LoadServiceCompleted(this, EventArgs.Empty);
            }
            _view.CloseForm();
        }

        private void OnAttemptLoginCancel(object sender, EventArgs e)
        {
            // Cancelling sign-in resets the configuration images and goes back to the list; the
            // services that were loaded are not reset here.
            _view.RestoreConfigImageStatus();
            _view.ShowConfigSelectionScreen();
        }

        /// <summary>
        /// Only InvalidOperationException is caught, which the XmlSerializer throws for unreadable
        /// content; I/O errors such as a denied read still reach the constructor's caller.
        /// </summary>
        private static ConfigurationSeletion LoadSelection(string path)
        {
            if (File.Exists(path))
            {
                try
                {
                    using (var stream = File.OpenRead(path))
                    {
                        return (ConfigurationSeletion)new XmlSerializer(typeof(ConfigurationSeletion)).Deserialize(stream);
                    }
                }
                catch (InvalidOperationException ex)
                {
                    Log.Warn("The list of configuration files cannot be read: " + path, ex);
                }
            }
            return new ConfigurationSeletion();
        }

        private void SaveSelection()
        {
            // CreateDirectory does nothing when the folder exists; File.Create then overwrites any
            // earlier file completely.
            Directory.CreateDirectory(Path.GetDirectoryName(_selectionFilePath));
            using (var stream = File.Create(_selectionFilePath))
            {
                new XmlSerializer(typeof(ConfigurationSeletion)).Serialize(stream, _configurationSelection);
            }
        }
    }
}
