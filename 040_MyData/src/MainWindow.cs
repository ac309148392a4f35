/*
 * The application's main MDI frame: it opens the program's screens and links them, drawing its
 * services from the container the splash view's presenter built. The constructor fills the service
 * fields; the Load handler then builds the shared state that the other handlers use. That state
 * includes the GIS product locator, the category list, the navigation tree, the work manager, any
 * licensed module managers and one hidden documents form per aggregate type. Most menu and
 * navigation-bar handlers resolve their services from the container at click time and open a view,
 * either modal or tied to this window. Load must therefore finish before any handler runs. Closing
 * the window first asks the active asset record whether to save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Cysalix.Common.ApplicationCustomization;
using Cysalix.Controls.ProgressControl.Multiple;
using DevExpress.XtraBars;
using log4net;
using MyData.BookingManagement;
using MyData.Components.AggregateManagement.AggregateForm;
using MyData.Components.ApplicationCustomization;
using MyData.Components.Search;
using MyData.Components.Services.LoggingAppenders;
using MyData.Components.Template;
using MyData.Core.WebProtocol;
using MyData.Components.VariableManager;
using MyData.VariableManager;
using MyData.Components.CategorySpatial.ProjectionConfiguration;
using MyData.RetrieveSQLPatch;
using MyData.DeleteAssetCategoryData;
using MyData.ServiceTool.ExportAssociation;
using MyData.ServiceTool.GenerateExtensionXml;
using MyData.ServiceTool.MetadataFieldQueryGenerator;
using MyData.ServiceTool.GenerateFieldSchema;
using MyData.ServiceTool.VerifyPhoto;
using MyData.Core.CoreReporting.DataValidation;
using MyData.Core.CoreReporting.InventoryReport.Generators;
using MyData.Core.CoreReporting.OLD_Implementation.ClosingDifferenceReport.Generators;
using MyData.Core.CoreReporting.OLD_Implementation.DetailsReport.Generators;
using MyData.Core.CoreReporting.ReportHandlers;
using MyData.Core.IRIS;
using MyData.Core.IssueReporter;
using MyData.Core.SimpleExchange;
using MyData.Components.CategoryConfig;
using MyData.Components.CategoryConfig.UI;
using MyData.Components.Contact.Contractor;
using MyData.Components.Contact.Contractor.View;
using MyData.Components.Contact.Contractor.View.Presenter;
using MyData.Components.Contact.TimeAvailability;
using MyData.Components.FieldTracker.Report;
using MyData.Components.CustomReport;
using MyData.Components.ExportDataDictionary;
using MyData.Components.Graffiti;
using MyData.Components.OpenAllCategories;
using MyData.Components.ValuationPeriod.DataExchange.Wizard;
using MyData.MyWork.Controls;
using MyData.MyWork.DataIntegration.Civica;
using MyData.MyWork.Reports.DRALADEX;
using MyData.MyWork.Reports.ESC;
using MyData.MyWork.Reports.FinancialIntegration;
using MyData.MyWork.WorkActivityContactConfig;
using MyData.SustainabilityModule;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using MyData.Components;
using MyData.Components.AggregateManagement;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetImpair.Service;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.DataExchange;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Contact;
using MyData.Components.Financials;
using MyData.Components.GIS;
using MyData.Components.Security;
using MyData.Components.Security.UserManagement;
using MyData.Components.Services;
using MyData.FleetAndPlantManagement;
using MyData.FleetAndPlantManagement.GuiComponents;
using MyData.FleetAndPlantManagement.Modules;
using MyData.Components.Services.SSASReporting.Interfaces;
using MyData.Components.Services.SSASReporting.Implementation;
using MyData.Components.TreeView;
using MyData.Components.ValuationPeriod;
using MyData.Controls;
using MyData.Core.BulkAssetIDChange;
using MyData.Core.BulkDelete;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Generators;
using MyData.Core.CoreReporting.OLD_Implementation.AFR.Generators;
using MyData.Core.CoreReporting.SSAS_implementation;
using MyData.Core.CoreReporting.SSAS_implementation.AFR;
using MyData.Core.CoreReporting.SSAS_implementation.ClosingDifferenceReport;
using MyData.Core.CoreReporting.SSAS_implementation.SSASNewAndUpdateReport;
using MyData.Core.Preferences;
using MyData.Core.Preferences.Presenter;
using MyData.Data;
using MyData.GIS;
using MyData.MyWork;
using MyData.MyWork.Modules;
using MyData.MyWork.Reports.AdvancedSearch;
using MyData.MyWork.Reports.WorkReport;
using MyData.Resource;
using MyData.SplashScreen;
using MyData.Util;
using DevExpress.XtraTab;
using Cysalix.Data.Database;
using Unity;
using System.Collections.Generic;
using Cysalix.Controls;
using Cysalix.Controls.Utilities;
using Cysalix.Licence;
using Cysalix.Controls.ProgressControl;
using ProgressForm = Cysalix.Controls.ProgressControl.ProgressForm;


namespace MyData
{
    /// <summary>
    /// This is responsible for the main Asset Management Information System (myData) window.
    /// This is intended to be used as an MDI Frame class.
    /// It handles and links multiple child windows and forms together.
    /// </summary>
    /// <seealso cref="DevExpress.XtraEditors.XtraForm" />
    public partial class MainWindow : XtraForm
    {
        private const string STAGE1_IN_PROGRESS = "Revaluation Adjustment Phase In Progress";
        /// <summary>
        /// Like the label format below, this string carries one {0} placeholder, so string.Format
        /// with a single argument fills it.
        /// </summary>
        private const string ACTIVE_FYEAR_STRING = "Active Financial Year: {0}";
        private const string GLOBAL_CONFIG_LABEL_STRING = "Global Configuration: {0}";

        /// <summary>
        /// A single log4net logger for every instance of this window, named after the type.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(MainWindow));

        /// <summary>
        /// Holds the services of a completed start. The handlers resolve from it when clicked, so
        /// each click gets the registration the container holds at that moment. This matters for
        /// the GIS product locator, which Load registers as an instance.
        /// </summary>
        private readonly IUnityContainer unityContainer;
        /// <summary>
        /// Carries the link the program was started with. It is read once, at the end of Load.
        /// </summary>
        private readonly ProtocolHandler _protocolHandler;
        /// <summary>
        /// Supplies the licence flags that decide which modules Load builds and which menu entries
        /// and navigation groups stay visible.
        /// </summary>
        private readonly IMyDataPackageDescriptor _packageDescriptor;
        private readonly IApplicationResourceDescriptor _applicationResourceDescriptor;
        private readonly Preference preferenceSystem;
        private readonly IVariableManagerService _variableManagerService;
        /// <summary>
        /// Not readonly because the user-management handler resolves it again. The permission
        /// checks and the password change read whatever instance it holds at that time.
        /// </summary>
        private IAccessControlManager accessControlManager;
        /// <summary>
        /// Filled in Load from the register service and null before that, which the close check
        /// treats as nothing to save. The reports, the custom-report presenters and the
        /// per-category record-tab registration all read this same list.
        /// </summary>
        private IEnumerable<IAssetCategoryMetadata> assetCategories;
        /// <summary>
        /// Made in Load regardless of the work-management licence. The booking module hooks its
        /// work-ticket event to it, and most work-management handlers forward to it.
        /// </summary>
        private MyWorkManager myWorkManager;
        /// <summary>
        /// Built once in Load with one form per AggregateManagementType listed there. The
        /// navigation handlers index it directly, so any type they ask for must be a key in that
        /// list, or the lookup throws KeyNotFoundException.
        /// </summary>
        private IDictionary<AggregateManagementType, IAggregateManagementForm> aggregateManagementForms;
        /// <summary>
        /// Remembers the toolbar buttons made for GIS integrations, so a later rebuild can unhook
        /// their click handler and take them off the toolbar before new ones are added.
        /// </summary>
        private readonly List<ToolStripButton> gisIntegrationButtons = new List<ToolStripButton>();
        /// <summary>
        /// Created in Load and placed in the navigation bar. The search-profile handler below
        /// refreshes its profile list.
        /// </summary>
        private SearchableTreeView stvSearchableTreeView;
        private bool _isFormShown;

        // close of the financial year
        private DateTime close1Start;
        private bool ValidationFlag;
        private Exception backgroundThreadException;
        private List<IAssetCategoryMetadata> missingAssetCategorys;
        private MultipleProgressBarPresenter _progressPresenter;
        private ProgressForm missingClose1ProgressForm;
        private BackgroundWorker missingClose1CategoriesBGWroker;
        private string[] missingClose1Categories;

        /// <summary>
        /// The main window of a completed start: the services of the splash view's presenter, and
        /// the link the program was started with (navigated to once the window is loaded).
        /// </summary>
        public MainWindow(ISplashViewPresenter splashViewPresenter, ProtocolHandler protocolHandler)
        {
            // The service fields are set before InitializeComponent, and all the other setup waits
            // for Load. The category list, the tree and the module managers need the window's
            // designer controls, such as the navigation bar and menus, and those exist only after
            // InitializeComponent.
            unityContainer = splashViewPresenter.ServiceUnityContainer;
            _protocolHandler = protocolHandler;
            _packageDescriptor = splashViewPresenter.PackageDescriptors;
            _applicationResourceDescriptor = unityContainer.Resolve<IApplicationResourceDescriptor>();
            // The preference component is fetched from the toolkit registry by its string key and
            // cast directly. If anything other than a Preference is registered under that key, the
            // cast throws InvalidCastException here, during construction.
            preferenceSystem = (Preference)AppToolKit.GetInstance().GetComponent("MyData.Core.Preference");
            _variableManagerService = unityContainer.Resolve<IVariableManagerService>();
            accessControlManager = unityContainer.Resolve<IAccessControlManager>();

            InitializeComponent();
            // The title and icon come from the resource descriptor and replace whatever the
            // designer set.
            Text = _applicationResourceDescriptor.ApplicationName;
            Icon = _applicationResourceDescriptor.SystemIcon;
            // Load runs once, before the window is first shown, so every piece of setup in
            // MainWindow_Load happens exactly once per window.
            Load += MainWindow_Load;
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {
            // the navigation service that RegisterGUIControls resolves takes the GIS product locator
            var gisProductLocator = new GisProductLocator(new GisAssemblyManager(), _packageDescriptor);
            // the licensed GIS plug-ins beside the program: the toolbar's integrations, the records' maps, the GIS wizard's products
            gisProductLocator.InitializeGisPlugins();
            // The locator is registered as a single instance before RegisterGUIControls and before
            // anything below resolves it. The GIS toolbar buttons, the custom-report presenter and
            // the monthly report therefore all get this same locator.
            unityContainer.RegisterInstance<IGisProductLocator>(gisProductLocator);
            RegisterGUIControls();
            // The category list is read once here, after the GUI controls are registered. The
            // work-management and sustainability loops below register their record tabs on exactly
            // these category objects.
            assetCategories = assetRegisterService.GetAllAssetCategories();
            // The template manager is registered under a string key and given the Templates folder
            // inside the application data path, for example "<application data path>\Templates".
            AppToolKit.GetInstance().RegisterComponent("MyData.Component.Template.TemplateManager",
                new TemplateManager(Path.Combine(MDUtilities.ApplicationDataPath, "Templates")));

            // The tree is built with its presenter and search services from the container and
            // docked to fill the navigation group it is added to below.
            stvSearchableTreeView = new SearchableTreeView
            {
                Dock = DockStyle.Fill,
                Presenter = unityContainer.Resolve<TreePresenter>(),
                CategorySearchFormPresenter = unityContainer.Resolve<AssetCategorySearchFormPresenter>(),
                AssetSearchService = unityContainer.Resolve<IAssetSearchService>(),
                AssetRegisterService = assetRegisterService
            };
            // Lets the tree ask this window to open an advanced search when the user picks a
            // search type in it.
            stvSearchableTreeView.AdvancedSearchTypeSelected += stvSearchableTreeView_AdvancedSearchTypeSelected;
            MainWindowNavBarGroupControl.Controls.Add(stvSearchableTreeView);

            // The database and asset search services are resolved once here and shared by the
            // work, booking, sustainability and fleet managers built below.
            var databaseService = unityContainer.Resolve<IDatabaseService>();
            var assetSearchService = unityContainer.Resolve<IAssetSearchService>();
            // The work manager receives this window as its owner, along with the locator
            // registered above and the variable manager service.
            myWorkManager = new MyWorkManager(gisProductLocator, assetRegisterService, unityContainer.Resolve<IAssetRegisterGisFacade>(),
                                              assetSearchService, unityContainer.Resolve<IAssetNavigationService>(), this,
                                              databaseService, _variableManagerService);
            // Stored both as the static Instance and under a toolkit key. Code that has no
            // reference to this window therefore reaches the same manager object.
            MyWorkManager.Instance = myWorkManager;
            AppToolKit.GetInstance().RegisterComponent("MyData.MyWork.MyWorkManager", myWorkManager);
            if (_packageDescriptor.IsWorkManagementOn)
            {
                // The work-management modules are registered only when the package licenses them.
                // The manager object itself exists either way, because the booking and fleet code
                // below uses it.
                myWorkManager.RegisterAllModules();
                // the asset record's work-management tab, registered before any record of the category is made
                foreach (var category in assetCategories)
                {
                    // A new presenter is made for each category, so no two categories share one.
                    // This must happen before any record of the category is opened, or that record
                    // lacks the tab.
                    category.RegisterPrivateInjectionControlPresenter(new MyData.MyWork.Modules.AggregateView.AssetRecordViewAggregateViewPresenter(
                        assetRegisterService, assetSearchService, gisProductLocator, databaseService, _variableManagerService));
                }
            }
            // When work management is unlicensed, its navigation group is removed and its menu is
            // hidden. Both steps follow the same flag, so they never disagree.
            if (!_packageDescriptor.IsWorkManagementOn) mainWindowNavBarControl.Groups.Remove(workManagementNavBarGroup);
            workManagementToolStripMenuItem.Visible = _packageDescriptor.IsWorkManagementOn;

            if (_packageDescriptor.IsBookingManagementOn)
            {
                // The booking manager is given this window and the shared services. It only exists
                // when its licence flag is on.
                var bookingManager = new BookingManager(this, gisProductLocator, assetRegisterService, assetSearchService, databaseService);
                // the booking form's "Create Work Ticket" finds it by this key
                AppToolKit.GetInstance().RegisterComponent("MyData.BookingManagement.BookingManager", bookingManager);
                // Adds the booking module's pane to the main navigation bar.
                bookingManager.RegisterMainNavPane(mainWindowNavBarControl);
                // Forwards the booking form's work-ticket request to the work manager. This is why
                // myWorkManager has to be built above this block and not only when work management
                // is on.
                bookingManager.CreateWorkTicket += myWorkManager.OpenCreateNewWorkTicketForm;
            }

            if (_packageDescriptor.IsSustainabilityOn)
            {
                var sustainabilityManager = new SustainabilityManager(this, assetRegisterService, assetSearchService, gisProductLocator, databaseService);
                // The data store is registered before the pane, so the sustainability views exist
                // only with their data store in place.
                sustainabilityManager.RegisterDataStore();
                sustainabilityManager.RegisterMainNavPane(mainWindowNavBarControl);
                // the asset record's Sustainability tab, registered before any record of the category is made
                foreach (var category in assetCategories)
                {
                    // As with work management, each category gets its own presenter for the
                    // Sustainability tab.
                    category.RegisterPrivateInjectionControlPresenter(
                        new MyData.SustainabilityModule.Controls.EnergyActivityRawData.AssetRegisterUserControlPresenter(assetRegisterService, assetSearchService, gisProductLocator));
                }
            }

            // the fleet figures of the asset form take the navigation and database services
            var navigationService = unityContainer.Resolve<IAssetNavigationService>();
            // The fleet aggregate control is registered with the control builder whether or not
            // the fleet module is licensed. The asset form can therefore build it for any
            // category.
            unityContainer.Resolve<IControlBuilderService>().Register(new FleetAggregateInfoContainerGuiControl(navigationService, databaseService));
            // the module stands on the register's Fleet category: without it the module is not made
            if (_packageDescriptor.IsFleetAndPlantManagementOn && assetRegisterService.ContainsAsset(FleetStatusHelper.FleetCategory))
            {
                // The fleet manager needs the message and control-builder services as well as the
                // shared services used by the other modules.
                var fleetAndPlantManager = new FleetAndPlantManager(this, assetRegisterService, assetSearchService, gisProductLocator,
                    navigationService, unityContainer.Resolve<IMessageService>(), unityContainer.Resolve<IControlBuilderService>(),
                    _variableManagerService, databaseService);
                // the fleet panels find it by this key
                AppToolKit.GetInstance().RegisterComponent("MyData.FleetAndPlantManagement.FleetAndPlantManager", fleetAndPlantManager);
                // Registers the fleet manager with the work manager, keyed by the fleet manager's
                // own metadata identifier.
                myWorkManager.RegisterAssetIndividualManager(fleetAndPlantManager.MetaData.Identifier, fleetAndPlantManager);
                // As with sustainability, the data store is registered before the pane.
                fleetAndPlantManager.RegisterDataStore();
                fleetAndPlantManager.RegisterMainNavPane(mainWindowNavBarControl);
                // The fleet reports are added to the asset-specific report menu only when that
                // report flag is also on. The menu's visibility below then depends on whether
                // anything was added.
                if (_packageDescriptor.IsAssetSpecificReportOn) fleetAndPlantManager.RegisterReports(assetSpecificReportToolStripMenuItem);
            }
            // the asset-specific reports of the individual managers, shown when the licence allows them
            assetSpecificReportToolStripMenuItem.Visible = assetSpecificReportToolStripMenuItem.HasDropDownItems;

            // one documents form a key, titled by its nav item: a child of this window, made once and
            // shown again by its nav link; its documents are kept under the key's name and number
            var aggregateFormTitles = new Dictionary<AggregateManagementType, NavBarItem>
            {
                { AggregateManagementType.ManualsAndCatalogues, manualAndCatalogueNavBarItem },
                { AggregateManagementType.DataForm, dataFormNavBarItem },
                { AggregateManagementType.UnitRateCalculator, valuationUnitRateCalculatorNavBarItem },
                { AggregateManagementType.StarRatingCalculator, starRatingCalcsNavBarItem },
                { AggregateManagementType.SustainabilityCalculator, sustainabilityCalcsNavBarItem },
                { AggregateManagementType.EquipmentServicingFormsCalculator, equipmentServicingFormsNavBarItem }
            };
            // Each entry becomes one documents form, a hidden MDI child of this window. Its
            // descriptor takes the nav item's caption, the fixed text "AggregateManagement", the
            // enum name and the enum's numeric value. For example, ManualsAndCatalogues gets the
            // caption of manualAndCatalogueNavBarItem, the name "ManualsAndCatalogues" and
            // (int)AggregateManagementType.ManualsAndCatalogues. The forms are made here even if
            // they are never opened.
            aggregateManagementForms = aggregateFormTitles.ToDictionary(pair => pair.Key, pair => (IAggregateManagementForm)new AggregateManagementMyDataBaseForm(
                new AggregateManagementDescriptor(pair.Value.Caption, "AggregateManagement", pair.Key.ToString(), (int)pair.Key), databaseService) { MdiParent = this });

            // Every log4net appender of the status-label type is pointed at the status bar label,
            // so its log messages show in this window. If none is configured, nothing changes.
            foreach (var appender in LogManager.GetRepository().GetAppenders().OfType<ToolStripStatusLabelAppender>())
            {
                appender.ToolStripStatusLabel = tssStatusLabelInfo;
            }
            // The MDI client area gets the paint and resize handlers for its background. On a form
            // without an MDI client the loop finds nothing.
            foreach (MdiClient mdiClient in Controls.OfType<MdiClient>())
            {
                mdiClient.Paint += PaintClientBackground;
                mdiClient.Resize += SizeClientBackground;
            }
            // These run last because the GIS buttons resolve the locator registered at the top.
            // The timer started here is switched off again in MainWindow_FormClosed.
            RefreshStatusBarDetails();
            IntitializeGisIntegrationButtons();
            SetTimer();

            // The start link is acted on only after all modules and the tree exist. The link is
            // null when the program starts without one, and only the "goto" action is handled. For
            // example, a goto link with assetCategory "Roads" and assetID "42" opens record 42 of
            // that category through the navigation service.
            ProtocolArgs link = _protocolHandler.ProtocolArguments;
            if (link != null && link.Action == "goto")
            {
                unityContainer.Resolve<IAssetNavigationService>().GoToAsset(link["assetCategory"], link["assetID"]);
            }
        }

        private void searchForm_SearchProfilesUpdated(object sender, EventArgs e)
        {
            // Keeps the tree's list of saved search profiles in step after a search form reports
            // that its profiles changed.
            stvSearchableTreeView.RefreshProfileList();
        }

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels the close only when the user cancels the save prompt of the active asset
            // record. Every other case lets the window close.
            e.Cancel = !IsNotCancelledConfirmSaveChanges();
        }

        private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the refresh timer once the window is closed, so its ticks no longer run
            // against this window.
            Refreshtimer.Enabled = false;
        }

        /// <summary>
        /// Intitializes the gis integration buttons.
        /// </summary>
        private void IntitializeGisIntegrationButtons()
        {
            // Takes off the buttons from an earlier run before rebuilding. Without this, the
            // rebuild after a GIS configuration change would leave the old buttons on the toolbar
            // with their click handler still attached.
            foreach (ToolStripButton button in gisIntegrationButtons)
            {
                button.Click -= GisIntegrationButtonClick;
                tstToolStripMain.Items.Remove(button);
            }

            IGisProductLocator productlocator = unityContainer.Resolve<IGisProductLocator>();
            // One GIS unit of work serves the provider lookup of every plugin and is disposed when
            // the loop ends.
            using (DevExpress.Xpo.UnitOfWork uow = GIS.GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                var plugins = productlocator.GetPlugins();
                foreach (var product in plugins)
                {
                    // Only integration providers get a button, yet every provider is disposed
                    // after the check. The button keeps just the product and display names, so it
                    // needs no live provider.
                    foreach (var service in product.GetGISProviders(uow))
                    {
                        if (service.IsIntegration)
                        {
                            AddIntegrationButton(product, service);
                        }
                        service.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Adds the integration button.
        /// </summary>
        /// <param name="plugin">The product.</param>
        /// <param name="instance">The instance.</param>
        private void AddIntegrationButton(IGisPlugin plugin, IGISProvider instance)
        {
            // The display name serves as both tooltip and Name. Name is the key the toolbar is
            // checked against below, and the tooltip is read back by the click handler.
            var newToolbarItem = new ToolStripButton()
            {
                ToolTipText = instance.DisplayName,
                Name = instance.DisplayName
            };

            // A provider with a thumbnail shows as an image; one without shows its display name as
            // text.
            if (instance.Thumbnail != null)
            {
                newToolbarItem.Image = instance.Thumbnail;
            }
            else
            {
                newToolbarItem.Text = instance.DisplayName;
            }
            newToolbarItem.Visible = true;
            // The Tag holds the plugin's product name. Together with the tooltip it is all the
            // click handler has to find the integration.
            newToolbarItem.Tag = plugin.ProductName;
            newToolbarItem.Click += GisIntegrationButtonClick;

            // A provider whose display name already names a toolbar item gets no new button. Each
            // new button is inserted at position 0, so the last one added appears leftmost.
            if (!this.tstToolStripMain.Items.ContainsKey(instance.DisplayName))
            {
                this.tstToolStripMain.Items.Insert(0, newToolbarItem);
                gisIntegrationButtons.Add(newToolbarItem);
            }
        }

        /// <summary>
        /// Gises the integration button click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void GisIntegrationButtonClick(object sender, EventArgs e)
        {
            // The product and display names are read back from the button that raised the click,
            // as AddIntegrationButton stored them.
            var productName = ((ToolStripItem)sender).Tag.ToString();
            var displayName = ((ToolStripItem)sender).ToolTipText;

            try
            {
                IGisProductLocator productlocator = unityContainer.Resolve<IGisProductLocator>();
                // The locator looks up the integration by product and display name and starts it.
                productlocator.IntegrationFired(productName, displayName);
            }
            catch (Exception exception)
            {
                // A failure to start the external system is shown to the user and does not end the
                // handler.
                MessageBox.Show(this, exception.Message, "Unable to launch external system", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Files the item change password.
        /// </summary>
        private void FileItemChangePassword()
        {
            // The current user's name and Windows-authentication flag are passed to the dialog,
            // which decides from them what the user may enter.
            string username = accessControlManager.CurrentUser.Username;
            bool useWindowsAuthentication = accessControlManager.CurrentUser.UseWindowsAuthentication;

            PasswordDialog passwordDialog = new PasswordDialog(username, useWindowsAuthentication);

            if (passwordDialog.ShowDialog(this) == DialogResult.OK)
            {
                string password = passwordDialog.Password;

                // The password is changed only when the dialog returns OK. A false result from the
                // access control manager gives a message, and the dialog is closed on both paths.
                if (!accessControlManager.ChangePassword(username, password))
                {
                    MessageBox.Show(this, "Unable to change password.", _applicationResourceDescriptor.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            passwordDialog.Close();
        }

        /// <summary>
        /// Files the item exit.
        /// </summary>
        private void FileItemExit()
        {
            // Close raises FormClosing, so exiting from the menu goes through the same save check
            // as closing the window.
            Close();
        }

        /// <summary>
        /// Ask user if they confirm to close 
        /// Return true if user confirm
        /// Return false if user decline or cancel and stay to save changes 
        /// </summary>
        private bool IsNotCancelledConfirmSaveChanges()
        {
            // Returns true when the close may go ahead. With no categories loaded, an empty list
            // or no MDI child open, there is nothing to save and true comes back at once.
            if (assetCategories == null || assetCategories.Count() == 0 || ActiveMdiChild == null)
            {
                return true;
            }
            // Only an asset record view is asked, and only the active MDI child. Any other kind of
            // child window lets the close proceed.
            if (!(ActiveMdiChild is AssetRecordView)) return true;
            var recordView = ActiveMdiChild as AssetRecordView;
            // ConfirmSaveChanges returns true when the user cancelled, so the result is inverted.
            // For example, a cancel gives isCancelled true, this method returns false, and
            // FormClosing sets e.Cancel to true.
            var isCancelled = recordView.AssetRecordViewPresenter.ConfirmSaveChanges();
            return !isCancelled;
        }

        /// <summary>
        /// Handles the Click event of the tsbToolFileItemChangePassword control.
        /// </summary>
        /// <param name="objSender">The object sender.</param>
        /// <param name="evtArgs">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tsbToolFileItemChangePassword_Click(object objSender, EventArgs evtArgs)
        {
            FileItemChangePassword();
        }

        /// <summary>
        /// Handles the Click event of the tsmMenuFileItemChangePassword control.
        /// </summary>
        /// <param name="objSender">The object sender.</param>
        /// <param name="evtArgs">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tsmMenuFileItemChangePassword_Click(object objSender, EventArgs evtArgs)
        {
            FileItemChangePassword();
        }

        /// <summary>
        /// Handles the Click event of the tsmMenuFileItemExit control.
        /// </summary>
        /// <param name="objSender">The object sender.</param>
        /// <param name="evtArgs">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tsmMenuFileItemExit_Click(object objSender, EventArgs evtArgs)
        {
            FileItemExit();
        }

        /// <summary>
        /// Handles the Click event of the tsmMenuToolsItemPreferences control.
        /// </summary>
        /// <param name="objSender">The object sender.</param>
        /// <param name="evtArgs">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tsmMenuToolsItemPreferences_Click(object objSender, EventArgs evtArgs)
        {
            // A new presenter over the shared preference system is made on each click and shows
            // its dialog with this window as owner.
            IPreferenceDialoguePresenter preferenceDialoguePresenter = new PreferenceDialoguePresenter(preferenceSystem);
            preferenceDialoguePresenter.LoadUIDialog(this);
        }

        /// <summary>
        /// Handles the Click event of the tsmMenuHelpItemAboutMyDataPremium control.
        /// </summary>
        /// <param name="objSender">The object sender.</param>
        /// <param name="evtArgs">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tsmMenuHelpItemAboutMyDataPremium_Click(object objSender, EventArgs evtArgs)
        {
            using (var splashViewDialog = new SplashViewDialog(_applicationResourceDescriptor, true))
            {
                // The licensee comes from the loaded licence content when there is any, otherwise
                // from the resource descriptor. The licence line is shown only when that text is
                // not empty.
                string licenseTo = Cysalix.Licence.LicenseStatus.LicenseContent != null ? Cysalix.Licence.LicenseStatus.LicenseContent.LicenseTo : _applicationResourceDescriptor.LicenceTo;
                if (!string.IsNullOrEmpty(licenseTo))
                {
                    splashViewDialog.LicenseInfo = licenseTo;
                    splashViewDialog.ToggleVisiblityOfLicenseInfo(true);
                }

                splashViewDialog.ShowDialog(this);
                splashViewDialog.Close();
            }
        }

        /// <summary>
        /// Handles the Click event of the reconciledReportToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void reconciledReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This path passes null for the variable manager service, while OpenGenericReport
            // passes the window's own service.
            var databaseService = unityContainer.Resolve<IDatabaseService>();
            var messageService = unityContainer.Resolve<IMessageService>();
            var xmlResourceService = unityContainer.Resolve<IXmlResourceService>();

            var handler = new ReconciledReportHandler();

            this.loadGenericReport(handler, xmlResourceService, databaseService, messageService, null);
        }

        /// <summary>
        /// Reconciled the SSAS report tool strip menu item click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void reconciledSSASReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var databaseService = unityContainer.Resolve<IDatabaseService>();

            var messageService = unityContainer.Resolve<IMessageService>();
            var reconciledReportHandler = new ReconciledReportHandler();
            var reportingService = unityContainer.Resolve<IReportingService>();
            // ValidateConnection gives an empty or null string when the reporting connection
            // works, and an error text otherwise. Any text stops the handler before any report
            // object is built.
            var connectionResult = reportingService.ValidateConnection();
            if (!string.IsNullOrEmpty(connectionResult))
            {
                // In the format, {0} is a line break, {1} is the connection error and {2} names
                // the settings section, so the message reads over several lines ending with the
                // error.
                var errors = string.Format("Unable to connect to the reporting services.{0}Please verify the settings in the '{2}' section via the Admin Utility.{0}{0}Error: {1}", Environment.NewLine, connectionResult, "Reporting Database");
                messageService.ShowMessage(this, "Error", errors, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            ArchiveHelperFactory archiveFactory = new ArchiveHelperFactory();
            FinancialReconciliationFactory financialReconciliationFactory = new FinancialReconciliationFactory();
            ValuationBalanceFactory valuationBalanceFactory = new ValuationBalanceFactory();
            AssetDisposalManager assetDisposalManager = new AssetDisposalManager(databaseService);
            SplitMergeAssociationManager associationManager = new SplitMergeAssociationManager(databaseService);
            // The split/merge associations are refreshed before the generator receives the
            // manager, so the report works on current association data.
            associationManager.RefreshData();
            var impairmentSvc = unityContainer.Resolve<IImpairmentService>();
            // The generator combines the archive, reconciliation and valuation factories with the
            // disposal manager, the database and association managers and the impairment service
            // resolved from the container.
            AFR_SSASReportGenerator reportGenerator = new AFR_SSASReportGenerator(archiveFactory, financialReconciliationFactory, valuationBalanceFactory, assetDisposalManager, databaseService, associationManager, impairmentSvc);

            // Create report objects
            var reportInitialiser = new ReportInitialiser<AFR_SSASDialog>(reportingService, messageService);
            var reportsViewPresenter = new NewLoadSSASReportViewPresenter(reportingService, reportInitialiser, reconciledReportHandler, reportGenerator
                , assetCategories, databaseService, messageService);

            var form = new NewLoadSSASReportView(reportsViewPresenter);
            // The view stays open after this handler returns. The disposal manager is therefore
            // disposed in FormClosed together with the form, and lives exactly as long as the
            // view.
            form.FormClosed += (o, args) =>
            {
                assetDisposalManager.Dispose();
                form.Dispose();
            };
            UIHelper.ShowForm(form, this, false, FormStartPosition.CenterParent);
        }

        /// <summary>
        /// The closing difference (SSAS) report, as the reconciled one: the reporting connection is
        /// checked first, then the report view is shown modeless.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void closingDifferenceSSASReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var databaseService = unityContainer.Resolve<IDatabaseService>();
            var messageService = unityContainer.Resolve<IMessageService>();
            var reportingService = unityContainer.Resolve<IReportingService>();
            // The same connection check and message as the reconciled SSAS report.
            var connectionResult = reportingService.ValidateConnection();
            if (!string.IsNullOrEmpty(connectionResult))
            {
                var errors = string.Format("Unable to connect to the reporting services.{0}Please verify the settings in the '{2}' section via the Admin Utility.{0}{0}Error: {1}", Environment.NewLine, connectionResult, "Reporting Database");
                messageService.ShowMessage(this, "Error", errors, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            AssetDisposalManager assetDisposalManager = new AssetDisposalManager(databaseService);
            SplitMergeAssociationManager associationManager = new SplitMergeAssociationManager(databaseService);
            associationManager.RefreshData();
            // This generator differs from the reconciled one: it takes a closing-difference
            // calculator factory and the shared financial-year helper, and it has no impairment
            // service.
            var reportGenerator = new ClosingDifference_SSASReportGenerator(new ArchiveHelperFactory(), new ClosingDifferenceCalculatorFactory(),
                new ValuationBalanceFactory(), assetDisposalManager, databaseService, FinancialYearHelper.Instance, associationManager);
            var reportInitialiser = new ReportInitialiser<ClosingDifference_SSASDialog>(reportingService, messageService);
            var reportsViewPresenter = new NewLoadSSASReportViewPresenter(reportingService, reportInitialiser, new ClosingDifferenceReportHandler(), reportGenerator,
                assetCategories, databaseService, messageService);
            var form = new NewLoadSSASReportView(reportsViewPresenter);
            // As in the reconciled view, the disposal manager and the form are disposed together
            // when the view closes.
            form.FormClosed += (o, args) =>
            {
                assetDisposalManager.Dispose();
                form.Dispose();
            };
            UIHelper.ShowForm(form, this, false, FormStartPosition.CenterParent);
        }

        /// <summary>
        /// Loads the generic report.
        /// </summary>
        /// <param name="handler">The handler.</param>
        /// <param name="xmlResourceService">The XML resource service.</param>
        /// <param name="databaseService">The database service.</param>
        /// <param name="messageService">The message service.</param>
        /// <param name="variableManagerService">The variable manager service.</param>
        private void loadGenericReport(IGenericReportHandler handler, IXmlResourceService xmlResourceService, IDatabaseService databaseService, IMessageService messageService, IVariableManagerService variableManagerService)
        {
            // The dialog receives the category list loaded in Load and the shared financial-year
            // helper. The using block disposes it after the modal run and the explicit Close.
            using (var form = new GenericReportDialog(handler, assetCategories, xmlResourceService, databaseService, messageService, variableManagerService, FinancialYearHelper.Instance))
            {
                form.ShowDialog(this);
                form.Close();
            }
        }

        /// <summary>
        /// Outstandings the works tool strip menu item click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void outstandingWorksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var service = unityContainer.Resolve<IAssetRegisterService>();
            // The work-management reports share one pattern: a report form over the register
            // service for work items, with the handler that picks the report, shown modally and
            // then closed.
            var form = new WorkManagementReportForm(service, WorkManagementComponent.WorkItem, new OutStandingWorkReportHandler());
            form.ShowDialog(this);
            form.Close();
        }

        /// <summary>
        /// Performances the report tool strip menu item click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void performanceReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var service = unityContainer.Resolve<IAssetRegisterService>();
            var form = new WorkManagementReportForm(service, WorkManagementComponent.WorkItem, new PerformanceReportHandler());
            form.ShowDialog(this);
            form.Close();
        }

        /// <summary>
        /// Risks the report tool strip menu item click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void riskReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var databaseService = unityContainer.Resolve<IDatabaseService>();

            // Uses the dialog overload that takes no XML resource or message service, passing null
            // and the financial-year helper.
            using (var form = new GenericReportDialog(new RiskReportHandler(), assetCategories, databaseService, null, FinancialYearHelper.Instance))
            {
                form.ShowDialog(this);
                form.Close();
            }
        }

        /// <summary>
        /// Works the planning tool strip menu item click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void workPlanningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var service = unityContainer.Resolve<IAssetRegisterService>();
            var form = new WorkManagementReportForm(service, WorkManagementComponent.WorkItem, new WorkPlanningReportHandler());
            form.ShowDialog(this);
            form.Close();
        }
        /// <summary>
        /// Treatments the report tool strip menu item click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void treatmentReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var databaseService = unityContainer.Resolve<IDatabaseService>();

            // Same dialog overload and arguments as the risk report, with the treatment handler.
            using (var form = new GenericReportDialog(new TreatmentReportHandler(), assetCategories, databaseService, null, FinancialYearHelper.Instance))
            {
                form.ShowDialog(this);
                form.Close();
            }
        }
        /// <summary>
        /// Overdues the backlog tool strip menu item click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void overdueBacklogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var service = unityContainer.Resolve<IAssetRegisterService>();
            var form = new WorkManagementReportForm(service, WorkManagementComponent.WorkItem, new OverdueBacklogReportHandler());
            form.ShowDialog(this);
            form.Close();
        }

        /// <summary>
        /// Works the scheduling tool strip menu item click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void workSchedulingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var service = unityContainer.Resolve<IAssetRegisterService>();
            var form = new WorkManagementReportForm(service, WorkManagementComponent.WorkItem, new WorkSchedulingReportHandler());
            form.ShowDialog(this);
            form.Close();
        }


        /// <summary>
        /// Handles the Click event of the tsmMenuToolsItemBulkArchiveAssetRecords control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tsmMenuToolsItemBulkArchiveAssetRecords_Click(object sender, EventArgs e)
        {
            var service = unityContainer.Resolve<IAssetRegisterService>();
            var messageService = unityContainer.Resolve<IMessageService>();
            var databaseService = unityContainer.Resolve<IDatabaseService>();

            // The archive dialog receives the register, message and database services and is
            // disposed after its modal run.
            using (var form = new BulkArchiveDialog(service, messageService, databaseService))
            {
                form.ShowDialog(this);
                form.Close();
            }
        }

        /// <summary>
        /// Handles the Click event of the tsmMenuToolsItemContacts control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tsmMenuToolsItemContacts_Click(object sender, EventArgs e)
        {
            // The contact manager is shown modally, with its import event hooked to this window's
            // handler.
            var form = new ContactManagerDialog(false, false, true);
            form.OnImport += AddressBookManager_OnImport;
            form.ShowDialog(this);
            form.Close();
        }

        protected void AddressBookManager_OnImport(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the Click event of the userManagementToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void userManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The access control manager is resolved again before user management opens. The field
            // then holds the container's current instance for this dialog and for later permission
            // checks.
            this.accessControlManager = unityContainer.Resolve<IAccessControlManager>();
            var form = new UserManagementDialog(this.assetRegisterService, this.accessControlManager);
            form.ShowDialog(this);
            form.Close();
        }

        /// <summary>
        /// Handles the Click event of the userManagementReportToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void userManagementReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var databaseService = unityContainer.Resolve<IDatabaseService>();
            // The report presenter reads from the database service resolved on each click.
            var presenter = new UserManagementPresenter(databaseService);
            using (var userManagementReportForm = new UserManagementReportForm(presenter))
            {
                userManagementReportForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Handles the Click event of the tsmMenuToolsItemBulkDeleteAssetRecords control.
        /// </summary>
        /// <param name="objSender">The object sender.</param>
        /// <param name="evtArgs">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tsmMenuToolsItemBulkDeleteAssetRecords_Click(object objSender, EventArgs evtArgs)
        {
            var bulkDelelteService = unityContainer.Resolve<IBulkDeleteService>();

            // The navigation tree is refreshed only when BulkDelete returns true. A progress
            // message is shown while RefreshAll runs and closed afterwards.
            if (bulkDelelteService.BulkDelete())
            {
                UILoadProgressHelper.Show(this, "Updating the navigation tree...");
                var treePresenter = unityContainer.Resolve<TreePresenter>();
                treePresenter.RefreshAll();
                UILoadProgressHelper.Close(this);
            }
        }

        /// <summary>
        /// List of treatments when revert treatments clicked
        /// </summary>
        /// <param name="objSender">The sender.</param>
        /// <param name="evtArgs">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void revertTreatmentToolStripMenuItem_Click(object objSender, EventArgs evtArgs)
        {
            // Treatments belong to the active asset record, so without an open record view the
            // user is warned and nothing else runs.
            var recordView = this.ActiveMdiChild as AssetRecordView;
            if (recordView == null)
            {
                var messageService = unityContainer.Resolve<IMessageService>();
                messageService.ShowMessage(this, "Warning", "Please select a asset category to proceed.", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            recordView.AssetRecordViewPresenter.ListTreatments();
            // The tree is refreshed after the treatment list closes, whatever the user did in it.
            UILoadProgressHelper.Show(this, "Updating the navigation tree...");
            var treePresenter = unityContainer.Resolve<TreePresenter>();
            treePresenter.RefreshAll();
            UILoadProgressHelper.Close(this);
        }

        /// <summary>
        /// Handles the Click event of the bulkTreatmentProcessToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void bulkTreatmentProcessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same record-view check as the revert handler, but the presenter lists treatments in
            // bulk.
            var recordView = this.ActiveMdiChild as AssetRecordView;
            if (recordView == null)
            {
                var messageService = unityContainer.Resolve<IMessageService>();
                messageService.ShowMessage(this, "Warning", "Please select a asset category to proceed.", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            recordView.AssetRecordViewPresenter.BulkListTreatments();
            UILoadProgressHelper.Show(this, "Updating the navigation tree...");
            var treePresenter = unityContainer.Resolve<TreePresenter>();
            treePresenter.RefreshAll();
            UILoadProgressHelper.Close(this);
        }

        /// <summary>
        /// Handles the Click event of the tsmMenuToolsItemBulkAssetIdChangeRecords control.
        /// </summary>
        /// <param name="objSender">The source of the event.</param>
        /// <param name="evtArgs">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tsmMenuToolsItemBulkAssetIdChangeRecords_Click(object objSender, EventArgs evtArgs)
        {
            var bulkAssetIdChangeService = unityContainer.Resolve<IBulkAssetIdChangeService>();

            // As with bulk delete, the tree is refreshed only when the service reports that IDs
            // were changed.
            if (bulkAssetIdChangeService.BulkAssetIdChange())
            {
                UILoadProgressHelper.Show(this, "Updating the navigation tree...");
                var treePresenter = unityContainer.Resolve<TreePresenter>();
                treePresenter.RefreshAll();
                UILoadProgressHelper.Close(this);
            }
        }


        /// <summary>
        /// Opens the aggregate scheduler form from a nav bar link click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NavBarLinkEventArgs"/> instance containing the event data.</param>
        private void aggregateSchedulerNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // The work-management navigation links each open one module form of the work manager,
            // picked by its WorkManagementComponent value.
            myWorkManager.OpenModuleForm(WorkManagementComponent.WorkTimeManagement);
        }

        /// <summary>
        /// Opens the call center form from a nav bar link click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NavBarLinkEventArgs"/> instance containing the event data.</param>
        private void callCenterNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            myWorkManager.OpenModuleForm(WorkManagementComponent.CallCenter);
        }

        /// <summary>
        /// Opens the more reports form from a nav bar link click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NavBarLinkEventArgs"/> instance containing the event data.</param>
        private void moreReportsNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            myWorkManager.OpenModuleForm(WorkManagementComponent.AllReports);
        }

        /// <summary>
        /// Opens the tools and configuration form from a nav bar link click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NavBarLinkEventArgs"/> instance containing the event data.</param>
        private void toolsAndConfigurationNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            myWorkManager.OpenModuleForm(WorkManagementComponent.ToolsConfiguration);
        }


        /// <summary>
        /// Opens the manual and catalogue form from a nav bar link click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NavBarLinkEventArgs"/> instance containing the event data.</param>
        private void manualAndCatalogueNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Shows the form made in Load rather than a new one, maximised inside this window. The
            // other documents links below follow the same pattern with their own key.
            IAggregateManagementForm form = aggregateManagementForms[AggregateManagementType.ManualsAndCatalogues];
            if (form != null)
            {
                form.Visible = true;
                form.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Opens the unit rate calculator form from a nav bar link click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NavBarLinkEventArgs"/> instance containing the event data.</param>
        private void valuationUnitRateCalculatorNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            IAggregateManagementForm form = aggregateManagementForms[AggregateManagementType.UnitRateCalculator];
            if (form != null)
            {
                form.Visible = true;
                form.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Opens the star rating calculator form from a nav bar link click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NavBarLinkEventArgs"/> instance containing the event data.</param>
        private void starRatingCalcsNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            IAggregateManagementForm form = aggregateManagementForms[AggregateManagementType.StarRatingCalculator];
            if (form != null)
            {
                form.Visible = true;
                form.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Opens the sustainability calculator form from a nav bar link click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NavBarLinkEventArgs"/> instance containing the event data.</param>
        private void sustainabilityCalcsNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            IAggregateManagementForm form = aggregateManagementForms[AggregateManagementType.SustainabilityCalculator];
            if (form != null)
            {
                form.Visible = true;
                form.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Opens the equipment services form from a nav bar link click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NavBarLinkEventArgs"/> instance containing the event data.</param>
        private void equipmentServicingFormsNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            IAggregateManagementForm form = aggregateManagementForms[AggregateManagementType.EquipmentServicingFormsCalculator];
            if (form != null)
            {
                form.Visible = true;
                form.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Opens the data forms form from a nav bar link click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NavBarLinkEventArgs"/> instance containing the event data.</param>
        private void dataFormNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            IAggregateManagementForm form = aggregateManagementForms[AggregateManagementType.DataForm];
            if (form != null)
            {
                form.Visible = true;
                form.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Handles the ActiveGroupChanged event of the mainWindowNavBarControl control.
        /// If the Assets navbar group was seleted then it ensures the records list is on screen. If the records list was already closed
        /// then it will be reopened.
        /// If the Manual and Catalogue is selected then invokes the Manual and Catalogue form.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NavBarGroupEventArgs"/> instance containing the event data.</param>
        private void mainWindowNavBarControl_ActiveGroupChanged(object sender, NavBarGroupEventArgs e)
        {
            // Only navigation groups that host controls take the first branch. Selecting the
            // assets group makes sure the record list is on screen, and selecting the
            // work-management group opens the all-reports module.
            if (e.Group.GroupStyle == NavBarGroupStyle.ControlContainer)
            {
                if (e.Group.Equals(assetsNavBarGroup))
                {
                    var treeNavigateService = unityContainer.Resolve<IAssetNavigationService>();
                    treeNavigateService.EnsureRecordViewVisible();
                }
                if (e.Group.Equals(workManagementNavBarGroup))
                {
                    myWorkManager.OpenModuleForm(WorkManagementComponent.AllReports);
                }
            }
            else if (e.Group.Equals(manualAndCatalogueNavBarGroup))
            {
                // The manuals group is not a control container, so selecting it opens the same
                // documents form as its navigation link.
                IAggregateManagementForm form = aggregateManagementForms[AggregateManagementType.ManualsAndCatalogues];
                if (form != null)
                {
                    form.Visible = true;
                    form.WindowState = FormWindowState.Maximized;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the workActivityEditorToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void workActivityEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the work activity form through the work manager.
            myWorkManager.OpenWorkActivityForm();
        }

        /// <summary>
        /// Handles the Click event of the checklistCustomizationToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void checklistCustomizationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myWorkManager.OpenChecklistForm();
        }

        /// <summary>
        /// Handles the Click event of the templateConfigurationToolStripMenuItem1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void templateConfigurationToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            myWorkManager.OpenTemplateConfigurationForm();
        }

        /// <summary>
        /// Handles the Click event of the workItemCustomReportToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void workItemCustomReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The custom-report items open the work manager's advanced report for the component
            // they name.
            myWorkManager.OpenAdvancedReport(WorkManagementComponent.WorkItem);
        }

        /// <summary>
        /// Handles the Click event of the customerRequestCustomReportToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void customerRequestCustomReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myWorkManager.OpenAdvancedReport(WorkManagementComponent.CustomerRequest);
        }
            #region Reports

        private void OpenGenericReport(IGenericReportHandler handler)
        {
            // Every generic report opened through here gets freshly resolved XML, database and
            // message services plus the window's variable manager service.
            loadGenericReport(handler, unityContainer.Resolve<IXmlResourceService>(), unityContainer.Resolve<IDatabaseService>(),
                              unityContainer.Resolve<IMessageService>(), _variableManagerService);
        }

        private void InventoryReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The report menu items below differ only in the handler they pass, and the handler
            // decides which report the generic dialog produces.
            OpenGenericReport(new InventoryReportHandler());
        }

        private void financialReconcilationDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGenericReport(new ReconciledDetailsReportHandler());
        }

        private void externalValuationDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGenericReport(new ExternalValuationDetailsReportHandler());
        }

        private void closingDifferenceReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGenericReport(new ClosingDifferenceReportHandler());
        }

        private void assetDisposalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGenericReport(new AssetDisposalReportHandler());
        }

        private void fieldTimeRangeReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This report has its own form, built from the category list and the database service,
            // and is disposed after its modal run.
            using (var form = new FieldTimeRangeReportForm(assetCategories, unityContainer.Resolve<IDatabaseService>()))
            {
                form.ShowDialog(this);
            }
        }

        private void assetMovementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGenericReport(new AssetMovementReportHandler());
        }

        private void assetAdditionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGenericReport(new AssetAdditionReportHandler());
        }

        private void dataIntegrityReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The only handler here that takes the asset navigation service.
            OpenGenericReport(new DataValidationReportHandler(unityContainer.Resolve<IAssetNavigationService>()));
        }

        private void assetMissingOpenBalanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGenericReport(new AssetMissingOpeningBalanceReportHandler());
        }

        private void capitalWorksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGenericReport(new CapitalWorksReportHandler());
        }

        private void impairmentReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGenericReport(new ImpairmentReportHandler());
        }

        private void inYearReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGenericReport(new InYearDepreciationReportHandler());
        }

        private void nAMFRatioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGenericReport(new NamfRatioReportHandler());
        }

        private void taxationReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGenericReport(new TaxationReportHandler());
        }

        private void taxationProfitLossReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGenericReport(new TaxationProfitLossReportHandler());
        }

        private void customReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The template selection and the export both use a presenter built fresh for each
            // click from the current active window.
            CreateCustomReportGeneratePresenter().ShowReportTemplateSelectionDialogue(this);
        }

        private void customReportExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateCustomReportGeneratePresenter().ShowReportExportDialogue(this);
        }

        private CustomReportGeneratePresenter CreateCustomReportGeneratePresenter()
        {
            // When the active MDI child is an asset record view, its presenter is passed along; in
            // every other case the presenter gets null.
            var recordView = ActiveMdiChild as AssetRecordView;
            return new CustomReportGeneratePresenter(assetCategories, unityContainer.Resolve<IMessageService>(), unityContainer.Resolve<IDatabaseService>(),
                                                     assetRegisterService, unityContainer.Resolve<IGisProductLocator>(), unityContainer.Resolve<IAssetSearchService>(),
                                                     recordView == null ? null : recordView.AssetRecordViewPresenter);
        }

        private void customReportDesignerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The report designer needs only the category list.
            new CustomReportCreatePresenter(assetCategories).ShowReportCreationDialogue(this);
        }

        #endregion

        #region Asset register

        private void startRevaluationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The revaluation menu items forward to the window's revaluation methods.
            StartRevaluationAdjustmentPhase();
        }

        private void finaliseRevaluationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FinaliseRevaluationPhase();
        }

        private void importClosingFinancialYearBalanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The closing financial-year balance wizard gets the register and database services
            // and is disposed after use.
            using (var form = new WizardForm(assetRegisterService, unityContainer.Resolve<IDatabaseService>()))
            {
                form.ShowDialog(this);
            }
        }

        private void bulkAssociateAssetRecordsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var wizard = new ImportWizard(assetRegisterService, unityContainer.Resolve<IDatabaseService>()))
            {
                // The association import wizard runs with this window as owner and is disposed
                // afterwards.
                wizard.Run(this);
            }
        }

        private void importPoliceReferenceNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The police reference numbers are imported by a presenter over the database service,
            // with no view opened here.
            new GraffitiRefNumberImportPresenter(unityContainer.Resolve<IDatabaseService>()).Import();
        }

        private void graffitiIncidentReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Export XML: the incidents without a police reference
            ShowGraffitiIncidents(false);
        }

        private void graffitiAdvancedReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Advanced Search & Reporting: every incident
            ShowGraffitiIncidents(true);
        }

        private void ShowGraffitiIncidents(bool allIncidents)
        {
            var descriptor = GraffitiSecurity.AccessControlDescriptor;
            // The user's Execute right on the integration's access descriptor is checked on every
            // call, by the descriptor's type name and identifier. A user without it gets a stop
            // message and no view.
            if (!accessControlManager.CurrentUser.CheckPermission(descriptor.Type.ToString(), descriptor.Identifier, AccessRight.Execute))
            {
                unityContainer.Resolve<IMessageService>().ShowMessage(this, "Access Denied", "You have no right to use the Goodbye Graffiti integration.",
                                                                     MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                return;
            }
            // The flag from the two menu handlers goes straight to the view, which chooses from it
            // which incidents to list.
            using (var view = new GraffitiIncidentReportView(new GraffitiIncidentReportPresenter(unityContainer.Resolve<IDatabaseService>()), allIncidents))
            {
                view.ShowDialog(this);
            }
        }

        #endregion

        #region Tools and services

        private void configureCategoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The category configuration presenter gathers the configuration, plugin-creation,
            // register, asset-ID pattern, access-control and message services and shows its own
            // view.
            var presenter = new CategoryConfigPresenter(unityContainer.Resolve<ICategoryConfigurationManager>(), unityContainer.Resolve<ICreateNewPluginManager>(),
                                                        assetRegisterService, unityContainer.Resolve<IAssetIDPatternService>(), accessControlManager,
                                                        unityContainer.Resolve<IMessageService>());
            presenter.ShowView(this);
        }

        private void configureGisProductsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IGisProductLocator productLocator = unityContainer.Resolve<IGisProductLocator>();
            // The window is shown with the locator registered in Load. The callback passed to it
            // runs when the configuration changes and rebuilds the toolbar buttons.
            unityContainer.Resolve<IGISConfigurationService>().ShowWindow(productLocator, (s, args) =>
            {
                // open asset records rebuild their GIS tab; the toolbar's integration buttons follow the instances
                productLocator.ConfigurationChanged();
                IntitializeGisIntegrationButtons();
            });
        }

        private void exportDataDictionaryToExcelToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The export view gets this window both as a constructor argument and as the modal
            // owner.
            using (var view = new ExportDataDictionaryView(new ExportDataDictionaryPresenter(assetRegisterService, unityContainer.Resolve<IMessageService>()), this))
            {
                view.ShowDialog(this);
            }
        }

        private void openAllCategoriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The presenter needs the navigation service as well as the register and message
            // services.
            var presenter = new OpenAllCategoriesPresenter(assetRegisterService, unityContainer.Resolve<IMessageService>(), unityContainer.Resolve<IAssetNavigationService>());
            using (var view = new OpenAllCategoriesView(presenter))
            {
                view.ShowDialog(this);
            }
        }

        private void tsmMenuToolsItemRepairReports_Click(object sender, EventArgs e)
        {
            // removes the reports marked as deleted, with their data, from the report database
            new SSASReportsCleanup(unityContainer.Resolve<IReportingService>()).CleanDeletedReportsWithUi(this);
        }

        private void reportIssueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The issue and feedback handlers differ only in the first presenter argument: false
            // here, true for feedback.
            using (var view = new SendIssueView(new SendIssuePresenter(false, false)))
            {
                view.ShowDialog(this);
            }
        }

        private void sendFeedbackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var view = new SendIssueView(new SendIssuePresenter(true, false)))
            {
                view.ShowDialog(this);
            }
        }

        #endregion

        #region IRIS

        private void RunIrisExport(ISimpleExchangeHandler handler)
        {
            // Each export runs in its own modal exchange form around the handler passed in, and
            // the form is disposed afterwards.
            using (var form = new SimpleExchangeForm(handler))
            {
                form.ShowDialog(this);
            }
        }

        private void roadInventoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Most exports take the database, register and variable manager services. The database
            // export below takes only the variable manager service.
            RunIrisExport(new RoadInventoryHandler(unityContainer.Resolve<IDatabaseService>(), assetRegisterService, _variableManagerService));
        }

        private void exportRoadElementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunIrisExport(new RoadElementHandler(unityContainer.Resolve<IDatabaseService>(), assetRegisterService, _variableManagerService));
        }

        private void exportRoadGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunIrisExport(new RoadGroupHandler(unityContainer.Resolve<IDatabaseService>(), assetRegisterService, _variableManagerService));
        }

        private void pathInventoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunIrisExport(new PathInventoryHandler(unityContainer.Resolve<IDatabaseService>(), assetRegisterService, _variableManagerService));
        }

        private void intersectionNodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunIrisExport(new IntersectionNodeHandler(unityContainer.Resolve<IDatabaseService>(), assetRegisterService, _variableManagerService));
        }

        private void exportDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunIrisExport(new DatabaseHandler(_variableManagerService));
        }

        private void importRoadInventoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // the roads category the IRIS export reads (IRIS_ROADS_TABLE)
            string roads = _variableManagerService.GetValue("IRIS_ROADS_TABLE").Equals("SealedRoads", StringComparison.InvariantCultureIgnoreCase) ? "SealedRoads" : "SealedRoadsIRIS";
            // IrisImport receives the category name and a factory. The factory builds the importer
            // from the database service, repository and provider that IrisImport supplies.
            IrisImport(roads, (databaseService, repository, provider) => new RoadInventoryImporter(databaseService, repository, provider));
        }

        private void importRoadElementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Road elements are always imported into the fixed category name passed here, with no
            // variable lookup.
            IrisImport("SealedElementsIRIS", (databaseService, repository, provider) => new RoadElementImporter(databaseService, repository, provider));
        }

        private void importIntersectionNodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IrisImport("IntersectionRoads", (databaseService, repository, provider) => new IntersectionNodeImporter(databaseService, repository, provider));
        }

        #endregion

        #region Work management

        private void startPageSummaryNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Each navigation link here opens one module form or advanced report of the work
            // manager, picked by its component value.
            myWorkManager.OpenModuleForm(WorkManagementComponent.HomeSummary);
        }

        private void viewCustomerRequestNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            myWorkManager.OpenModuleForm(WorkManagementComponent.CustomerRequest);
        }

        private void viewInspectionNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            myWorkManager.OpenModuleForm(WorkManagementComponent.Inspection);
        }

        private void viewWorkOrderNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            myWorkManager.OpenModuleForm(WorkManagementComponent.WorkOrder);
        }

        private void customerRequestAdvancedReportNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            myWorkManager.OpenAdvancedReport(WorkManagementComponent.CustomerRequest);
        }

        /// <summary>
        /// The inspection report link uses the InspectionAsset component, the same one as the
        /// customer inspection menu item below.
        /// </summary>
        private void inspectionAdvancedReportNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            myWorkManager.OpenAdvancedReport(WorkManagementComponent.InspectionAsset);
        }

        private void workOrderAdvancedReportNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            myWorkManager.OpenAdvancedReport(WorkManagementComponent.WorkOrder);
        }

        private void workItemAdvancedReportNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            myWorkManager.OpenAdvancedReport(WorkManagementComponent.WorkItem);
        }

        private void customWorkOrderReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myWorkManager.OpenAdvancedReport(WorkManagementComponent.WorkOrder);
        }

        private void customerInspectionReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myWorkManager.OpenAdvancedReport(WorkManagementComponent.InspectionAsset);
        }

        private void ShowWorkManagementReport(WorkManagementReportForm form)
        {
            // Shows the report form modally and then closes it. It serves the bill-of-quantity and
            // monthly report items below.
            form.ShowDialog(this);
            form.Close();
        }

        private void billOfQuantityGeneralToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The general bill of quantity is the only one of the three built without a handler.
            // The ASN and WA variants pass their own.
            ShowWorkManagementReport(new WorkManagementReportForm(assetRegisterService, WorkManagementReportExtraType.BillOfQuantityGeneral));
        }

        private void billOfQuantityDetailReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowWorkManagementReport(new WorkManagementReportForm(assetRegisterService, WorkManagementReportExtraType.BillOfQuantityASN, new ASNBillOfQuantityReportHandler()));
        }

        private void billOfQuantityWorkActivityReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowWorkManagementReport(new WorkManagementReportForm(assetRegisterService, WorkManagementReportExtraType.BillOfQuantityWA, new WABillOfQuantityReportHandler()));
        }

        private void monthlyReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The resolved locator is cast to the concrete GisProductLocator. The cast holds as
            // long as the instance Load registered is still the one in the container.
            var handler = new MonthlyReportHandler(assetRegisterService, unityContainer.Resolve<IAssetSearchService>(),
                                                   (GisProductLocator)unityContainer.Resolve<IGisProductLocator>(),
                                                   unityContainer.Resolve<IDatabaseService>(), _variableManagerService);
            ShowWorkManagementReport(new WorkManagementReportForm(assetRegisterService, WorkManagementComponent.WorkItem, handler));
        }

        private void eSCReportingMappingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var form = new MappingConfigurationForm())
            {
                form.ShowDialog(this);
            }
        }

        private void activityBasedCostingToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The activity-based costing report form needs only the variable manager service.
            using (var form = new MyData.MyWork.Reports.ActivityBasedCosting.ReportForm(_variableManagerService))
            {
                form.ShowDialog(this);
            }
        }

        private void activityBasedCostingReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item opens the work activity form, the same as the work activity editor item.
            myWorkManager.OpenWorkActivityForm();
        }

        private void g2RMAPRoutineServicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The five report items below pass their own DRALADEXReportType and this window as
            // owner.
            myWorkManager.OpenDRALADEXReport(DRALADEXReportType.G2RMAPROUTINESERVICES, this);
        }

        private void m2G6SimpleAccomplishmentReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myWorkManager.OpenDRALADEXReport(DRALADEXReportType.G6SIMPLEACCOMPLISHMENTREPORT, this);
        }

        private void m2G7DetailedAccomplishmentReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myWorkManager.OpenDRALADEXReport(DRALADEXReportType.G7DETAILEDACCOMPLISHMENTREPORT, this);
        }

        private void m2G8RoutineServicesCostReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myWorkManager.OpenDRALADEXReport(DRALADEXReportType.G8ROUTINESERVICESCOSTREPORT, this);
        }

        private void m2G9MaintenanceDefectsRegisterReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myWorkManager.OpenDRALADEXReport(DRALADEXReportType.G9MAINTENANCEDEFECTSREGISTERREPORT, this);
        }

        private void billOfQuantityConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The bill-of-quantity, data-exchange, SMP and programmed-maintenance items forward to
            // the matching work manager methods; some also pass this window as owner.
            myWorkManager.OpenBillOfQuantityForm();
        }

        private void bulkCreateNewWorkOrdersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myWorkManager.OpenWorkManagementDataExchangeFrom();
        }

        private void exportSMPConfigurationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myWorkManager.OpenSmpConfigExportForm();
        }

        private void importSMPConfigurationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myWorkManager.OpenSmpConfigImportForm();
        }

        private void bulkUpdateInspectionAssetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myWorkManager.OpenInspectionAssetsDataExchangeFrom(this);
        }

        private void programmedMaintenanceConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myWorkManager.OpenProgrammedMaintenanceConfigForm();
        }

        private void PMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myWorkManager.OpenPMPrograms(this);
        }

        private void pMDueReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myWorkManager.OpenPMDueReport();
        }

        private void duePredictionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myWorkManager.OpenPMDuePredictionReport();
        }

        private void customerRequestConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myWorkManager.OpenCustomerRequestConfiguration(this);
        }

        private void updateWorkTicketsStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myWorkManager.BulkUpdateWorkTicketsStatus(this);
        }

        private void outstandingInspectionAssetsReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The outstanding-inspection report is opened for the category currently selected in
            // the navigation service.
            myWorkManager.OpenOutstandingInspectionAssets(unityContainer.Resolve<IAssetNavigationService>().CurrentAssetCategoryName);
        }

        private void serviceLevelResponseTimeConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The service-level configuration form is modal over the register service and disposed
            // afterwards.
            using (var form = new ServiceLevelConfigurationForm(assetRegisterService))
            {
                form.ShowDialog(this);
            }
        }

        private void WorkActivityContactConfigurationtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // New work-activity contact and contractor services are made for each click and handed
            // to the presenter with the register service.
            var presenter = new WorkActivityContactConfigPresenter(assetRegisterService, new WorkActivityContactConfigService(), new ContractorService());
            using (var form = new WorkActivityContactConfigViewForm(presenter))
            {
                form.ShowDialog(this);
            }
        }

        private void contactTimeAvailabilityConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The contact time records are read through the shared contact locator instance, the
            // database service and the variable manager service.
            var presenter = new ContactTimeRecordListPresenter(MyDataContactLocator.Instance, unityContainer.Resolve<IDatabaseService>(), _variableManagerService);
            using (var form = new ContactTimeRecordListForm(presenter))
            {
                form.ShowDialog(this);
            }
        }

        private void contractorConfigurationToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // The contractor list gets a new contractor service on each click.
            using (var form = new ContractorListForm(new ContractorListPresenter(assetRegisterService, new ContractorService())))
            {
                form.ShowDialog(this);
            }
        }

        #endregion
            #region Service tools

        private void fieldSchemaGeneratorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The service tools below each open one modal view, built from the register service
            // and whatever else it needs, and dispose it afterwards.
            using (var view = new GenerateFieldSchemaView(new GenerateFieldSchemaPresenter(assetRegisterService)))
            {
                view.ShowDialog(this);
            }
        }

        private void extensionXMLGeneratorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var view = new GenerateExtensionXmlView(new GenerateExtensionXmlPresenter(assetRegisterService)))
            {
                view.ShowDialog(this);
            }
        }

        private void photoVerifierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The photo verifier also needs the navigation and database services.
            var presenter = new VerifyPhotoPresenter(assetRegisterService, unityContainer.Resolve<IAssetNavigationService>(), unityContainer.Resolve<IDatabaseService>());
            using (var view = new VerifyPhotoView(presenter))
            {
                view.ShowDialog(this);
            }
        }

        private void getPatchSQLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The patch SQL form works from the database service alone.
            using (var form = new RetrievePatchSql(unityContainer.Resolve<IDatabaseService>()))
            {
                form.ShowDialog(this);
            }
        }

        private void fieldQueryGeneratorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var view = new MetadataFieldQueryGeneratorView(assetRegisterService))
            {
                view.ShowDialog(this);
            }
        }

        private void exportAssociationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The association export uses the register, database and navigation services.
            var presenter = new ExportAssociationPresenter(assetRegisterService, unityContainer.Resolve<IDatabaseService>(), unityContainer.Resolve<IAssetNavigationService>());
            using (var view = new ExportAssociationView(presenter))
            {
                view.ShowDialog(this);
            }
        }

        private void deleteAssetCategoryDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The presenter shows its own dialog over the register, message, database and
            // navigation services.
            new DeleteAssetCategoryDataPresenter(assetRegisterService, unityContainer.Resolve<IMessageService>(), unityContainer.Resolve<IDatabaseService>(), unityContainer.Resolve<IAssetNavigationService>()).LoadUIDialog(this);
        }

        private void AsstoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the export association handler, so both menu entries open the same view.
            exportAssociationToolStripMenuItem_Click(sender, e);
        }

        private void authorityIntegrationConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var form = new AuthorityIntegrationConfigurationForm())
            {
                form.ShowDialog(this);
            }
        }

        private void authorityDataViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var form = new AuthorityDataViewerForm())
            {
                form.ShowDialog(this);
            }
        }

        private void variableManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var descriptor = VariableManagerSecurity.AccessControlDescriptor;
            // Same permission pattern as the incident reports: the Execute right on the variable
            // manager's descriptor must be granted before the view opens.
            if (!accessControlManager.CurrentUser.CheckPermission(descriptor.Type.ToString(), descriptor.Identifier, AccessRight.Execute))
            {
                unityContainer.Resolve<IMessageService>().ShowMessage(this, "Access Denied", "You have no right to change the system variables.",
                                                                     MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                return;
            }
            using (var view = new VariableManagerView(_variableManagerService))
            {
                view.ShowDialog(this);
            }
        }

        private void projectionConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The projection configuration reads its choices through a new XML reader made for
            // each click.
            using (var form = new ProjectionConfigForm(new ProjectionConfigPresenter(assetRegisterService, new SpatialProjectionXmlReader())))
            {
                form.ShowDialog(this);
            }
        }

        #endregion

        #region Edit

        private void tsmMenuEdit_Click(object sender, EventArgs e)
        {
            // Recomputed each time the Edit menu is clicked, from the focused text box. Cut needs
            // a selection in a writable box, Copy needs only a selection, and Paste needs a
            // writable box and text on the clipboard. For example, a read-only box with a
            // selection enables only Copy.
            var textBox = FocusedTextBox();
            bool hasSelection = textBox != null && textBox.SelectionLength > 0;
            // hasSelection is false when no text box has focus, so the ReadOnly check never reads
            // a null box.
            tsmMenuEditItemCut.Enabled = hasSelection && !textBox.ReadOnly;
            tsmMenuEditItemCopy.Enabled = hasSelection;
            tsmMenuEditItemPaste.Enabled = textBox != null && !textBox.ReadOnly && Clipboard.ContainsText();
        }

        private void tsmMenuEditItemCut_Click(object sender, EventArgs e)
        {
            // Each command looks up the focused box again and does nothing when focus is not on a
            // text box.
            var textBox = FocusedTextBox();
            if (textBox != null) textBox.Cut();
        }

        private void tsmMenuEditItemCopy_Click(object sender, EventArgs e)
        {
            var textBox = FocusedTextBox();
            if (textBox != null) textBox.Copy();
        }

        private void tsmMenuEditItemPaste_Click(object sender, EventArgs e)
        {
            var textBox = FocusedTextBox();
            if (textBox != null) textBox.Paste();
        }

        /// <summary>
        /// The text box that has the focus, in the active record or dialog.
        /// </summary>
        private TextBoxBase FocusedTextBox()
        {
            // The search starts at the active MDI child, or at this window when none is open. It
            // walks down ActiveControl through nested container controls until the active control
            // is not a container or no control is active. For example, a record view whose active
            // user control has a focused TextBox returns that TextBox. A focused control that is
            // not a TextBoxBase gives null.
            Control control = ActiveMdiChild ?? (Control)this;
            var container = control as ContainerControl;
            while (container != null && container.ActiveControl != null)
            {
                control = container.ActiveControl;
                container = control as ContainerControl;
            }
            return control as TextBoxBase;
        }

        #endregion
    }
}
