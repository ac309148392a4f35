/*
 * Builds the application's services at startup and wires them into a Unity container, into
 * AppToolKit under string keys, and into static manager properties. The order of calls matters.
 * InitDatabaseService comes first, because most methods read the database service field.
 * InitReportDatabaseSevice should come before ValidateDatabase, which hands the report database
 * service to its checker. ValidateDatabase registers the variable manager, XML resource service,
 * control builder and asset index parser through InitialiseStartupServices. RegisterBasicServices,
 * InitAccessControlManager and ValidateLicense resolve those registrations, so they only work
 * after ValidateDatabase. ResetServiceHelper swaps in an empty container and removes the
 * AppToolKit keys so the whole sequence can run again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Cysalix.Common.ApplicationCustomization;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Database;
using Cysalix.Licence;
using Unity;
using Unity.Lifetime;
using MyData.ApplicationCustomization;
using MyData.Components;
using MyData.Components.ApplicationCustomization;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetImpair;
using MyData.Components.AssetImpair.Service;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data;
using MyData.Components.Component;
using MyData.Components.Component.GuiComponents;
using MyData.Components.Combinations;
using MyData.Components.CategoryConfig;
using MyData.Components.Contact;
using MyData.Components.Contact.Contractor;
using MyData.Components.ExportDataDictionary;
using MyData.Components.FieldTracker;
using MyData.Components.GIS;
using MyData.Components.License;
using MyData.Components.PivotTableChartIntegration;
using MyData.Components.SummaryFieldConfig.SummaryFieldControl.View;
using MyData.Components.VariableManager;
using MyData.Components.Attachments;
using MyData.Components.CustomReport;
using MyData.Components.Graffiti;
using MyData.Components.Scaling.Data;
using MyData.Components.Search;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Components.Services.LoggingAppenders;
using MyData.Components.Services.SSASReporting;
using MyData.Components.Services.SSASReporting.Implementation;
using MyData.Components.Services.SSASReporting.Interfaces;
using MyData.Components.Services.WriteOffAsset;
using MyData.Components.SPI;
using MyData.Components.Validation.Dispose;
using MyData.Components.ValuationPatterns;
using MyData.Components.Financials;
using MyData.Components.Validation;
using MyData.Components.AssociatedAssets;
using MyData.Components.ValuationPath;
using MyData.Components.ValuationPeriod;
using MyData.Components.Weighting;
using MyData.Controls;
using MyData.Core;
using MyData.Core.BulkAssetIDChange;
using MyData.Core.BulkDelete;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.IRIS;
using MyData.Core.Preferences;
using MyData.Core.Terminology;
using MyData.Core.ValuationPath;
using MyData.Core.Version;
using MyData.Data;
using MyData.DatabaseCheckers;
using MyData.DatabaseCheckers.Exceptions;
using MyData.FleetAndPlantManagement.GuiComponents;
using MyData.GIS;
using MyData.MyWork;
using MyData.MyWork.Controls;
using MyData.MyWork.DataIntegration.Focus;
using MyData.MyWork.DataIntegration;
using MyData.MyWork.GuiComponents;
using MyData.MyWork.Modules.CustomerRequests;
using MyData.MyWork.Terminology;
using MyData.MyWork.Validation;
using MyData.Resource;
using MyData.Util;

namespace MyData.ServiceLoader
{
    /// <summary>
    /// Holds the container plus the services that later steps need directly; the container is
    /// exposed, while the database, licence and access-control objects stay private.
    /// </summary>
    public class MyDataServiceHelper
    {
        /// <summary>
        /// Replaced by ResetServiceHelper, so any reference taken from ServiceUnityContainer before
        /// a reset keeps pointing at the old registrations.
        /// </summary>
        private IUnityContainer _serviceUnityContainer;
        /// <summary>
        /// Picked in InitApplicationDescriptor from the licence state, then published both to the
        /// container and to AppToolKit.
        /// </summary>
        private IMyDataPackageDescriptor _applicationDescriptor;
        /// <summary>
        /// Stays null until ValidateLicense; InitApplicationDescriptor falls back to the generic
        /// descriptor when it is null.
        /// </summary>
        private LicenseLoader _licenseLoader;
        /// <summary>
        /// Created only in InitAccessControlManager, and only when a database service has been set.
        /// </summary>
        private AccessControlManager _accessControlManager;

        /// <summary>
        /// Set by InitDatabaseService; the null checks in InitAccessControlManager and
        /// LoadDatabaseServiceDependentColletions turn those methods into no-ops until it is set.
        /// </summary>
        private IDatabaseService _databaseService;
        /// <summary>
        /// Built only in InitReportDatabaseSevice and never put in the container; ValidateDatabase
        /// passes it to the report checker as it stands, null if that method has not run.
        /// </summary>
        private IDatabaseService _reportDatabaseService;

        /// <summary>
        /// Makes InitialiseStartupServices load the database-dependent collections once per
        /// container; it becomes true only when a database service existed at load time.
        /// </summary>
        private bool _haveCollectionsLoaded;

        public IUnityContainer ServiceUnityContainer
        {
          // Returns whatever container is current, so callers should read it again after a reset
          // rather than cache it.
          get { return _serviceUnityContainer; }
        }

        /// <summary>
        /// Only the container and the loaded flag are reset; the database, report, licence loader
        /// and access-control fields keep their values until the next Init call overwrites them.
        /// </summary>
        public void ResetServiceHelper()
        {
            // Unity 5 has no RemoveAllExtensions: the container is dropped and a new one made below.
            _serviceUnityContainer = null;
            // Clearing the flag makes the next InitialiseStartupServices rebuild the variable
            // manager in the new container, which would otherwise have no IVariableManagerService
            // registration.
            _haveCollectionsLoaded = false;
            // the components an earlier start registered: AppToolKit refuses a key that is taken
            foreach (string key in new[] { "MyData.Component.AccessControl", "MyData.Components.Services.VariableManagerService",
                "MyData.Components.Services.SSASReporting.SSASService", "MyData.ApplicationCustomization.IMyDataPackageDescriptor",
                "Cysalix.Common.ApplicationCustomization.IApplicationResourceDescriptor" })
            {
                // These are the same keys that InitAccessControlManager, InitReportDatabaseSevice
                // and InitApplicationDescriptor register, so each can register again on the next
                // start.
                AppToolKit.GetInstance().UnregisterComponent(key);
            }

            // The container was set to null just above, so this branch always runs and every reset
            // ends with a fresh, empty container.
            if (_serviceUnityContainer == null)
            {
                _serviceUnityContainer = new UnityContainer();
            }
        }

        /// <summary>
        /// The constructor only makes the container; nothing is registered until the Init and
        /// Validate methods run.
        /// </summary>
        public MyDataServiceHelper()
        {
            _serviceUnityContainer = new UnityContainer();
        }

        /// <summary>
        /// Registers all the basic services used in the the application
        /// </summary>
        public void RegisterBasicServices()
        {
            // This resolve needs the registration made by LoadDatabaseServiceDependentColletions;
            // the IXmlResourceService resolve below needs InitialiseStartupServices, so
            // ValidateDatabase must have run first.
            IVariableManagerService variableManagerService = _serviceUnityContainer.Resolve<IVariableManagerService>();

            // The category configurations are loaded here, before registration, and the same
            // object is registered below under two interfaces, so both share one loaded state.
            CategoryService categoryService = new CategoryService(_databaseService);
            categoryService.LoadConfigurations();

            IXmlResourceService xmlResourceService = _serviceUnityContainer.Resolve<IXmlResourceService>();

            // Loaded before registration, so whoever resolves it gets patterns that are already
            // read.
            IAssetIDPatternService assetIDPatternService = new AssetIDPatternService(xmlResourceService, _databaseService);
            assetIDPatternService.Load();
            // The generic type is inferred from the variable, so this registers under
            // IAssetIDPatternService as a single shared instance.
            _serviceUnityContainer.RegisterInstance(assetIDPatternService, new ContainerControlledLifetimeManager());


            // Registered under the concrete PluginManager type, using the variable manager
            // resolved at the top of this method.
            _serviceUnityContainer.RegisterInstance(new PluginManager(
                                                        MDUtilities.PluginPath,
                                                        variableManagerService));

            // Each type is handed to the same variable manager instance before any of the services
            // below are built.
            variableManagerService.RegisterKeyFromType(typeof(CreateCaseXtraForm));
            variableManagerService.RegisterKeyFromType(typeof(BaseIrisExportHandler));
            variableManagerService.RegisterKeyFromType(typeof(ExportDataDictionaryPresenter));
            variableManagerService.RegisterKeyFromType(typeof(CustomerRequestService));
            variableManagerService.RegisterKeyFromType(typeof(ContactTimeRecordListPresenter));
            variableManagerService.RegisterKeyFromType(typeof(UIMetadata));
            variableManagerService.RegisterKeyFromType(typeof(MDTableLayoutPanelGuiControl));
            variableManagerService.RegisterKeyFromType(typeof(WorkOrderDetailUserControl));
            variableManagerService.RegisterKeyFromType(typeof(WorkItemDetailUserControl));
            variableManagerService.RegisterKeyFromType(typeof(InspectionDetailUserControl));
            variableManagerService.RegisterKeyFromType(typeof(VariableManagerSMPTerminologySource));
            variableManagerService.RegisterKeyFromType(typeof(VariableManagerReportCulture));
            variableManagerService.RegisterKeyFromType(typeof(ValuationPatternManager));
            variableManagerService.RegisterKeyFromType(typeof(ReportConfigurationForm));
            variableManagerService.RegisterKeyFromType(typeof(WorkManagementListViewBaseUserControl));
            variableManagerService.RegisterKeyFromType(typeof(MyData.Components.MDComboBoxNS.MDComboBox));

            // With ContainerControlledLifetimeManager the container builds each implementation on
            // first resolve and returns that same object afterwards, within this container only.
            _serviceUnityContainer.RegisterType<ICreateNewPluginManager, CreateNewPluginManager>(new ContainerControlledLifetimeManager())
                                      .RegisterInstance<ICategoryConfigurationService>(categoryService)
                                      .RegisterInstance<ICategoryPluginService>(categoryService)
                                      .RegisterType<ICategoryConfigurationManager, CategoryConfigurationManager>(new ContainerControlledLifetimeManager())
                                      .RegisterType<IAssetRegisterService, AssetRegisterService>(new ContainerControlledLifetimeManager())
                                      .RegisterType<IAssetNavigationService, AssetNavigationService>(new ContainerControlledLifetimeManager())
                                      .RegisterType<IAssetSearchService, AssetSearchService>(new ContainerControlledLifetimeManager())
                                      .RegisterType<IAssetRegisterGisFacade, AssetRegisterGisFacade>(new ContainerControlledLifetimeManager())
                                      .RegisterType<IBulkDeleteService, BulkDeleteService>(new ContainerControlledLifetimeManager())
                                      .RegisterType<IBulkAssetIdChangeService, BulkAssetIdChangeService>(new ContainerControlledLifetimeManager())
                                      .RegisterType<IGISConfigurationService, GISConfigurationService>(new ContainerControlledLifetimeManager());

            // Resolve the Asset Register Service, Do this too enable the 
            // serivce to Register its receivers.
            _serviceUnityContainer.Resolve<IAssetRegisterService>();

            // Register Factories
            _serviceUnityContainer.RegisterType<IArchiveHelperFactory, ArchiveHelperFactory>();
            // Registered with no lifetime manager, so each resolve builds a new factory.
            _serviceUnityContainer.RegisterType<IDatabaseRepositoryFactory, DatabaseRepositoryFactory>();


            // Register impairment services
            _serviceUnityContainer.RegisterType<IImpairmentManager, ImpairmentManager>();
            // Transient as well; the resolve below builds one impairment service just for
            // ValuationPathService, and later resolves get other instances.
            _serviceUnityContainer.RegisterType<IImpairmentService, ImpairmentService>();

            // Register the ValuationPathService
            IImpairmentService impairmentService = _serviceUnityContainer.Resolve<IImpairmentService>();


            // Built by hand with newly created factories instead of container registrations, and
            // registered as one shared instance.
            _serviceUnityContainer.RegisterInstance<IValuationPathService>(
                new ValuationPathService(_databaseService, new ArchiveHelperFactory(), new FinancialReconciliationFactory()
                                         , new ValuationBalanceFactory(),
                                         impairmentService));

            // The registration is transient, but it is resolved once and the result is kept in a
            // static, so that one source serves every terminology lookup.
            _serviceUnityContainer.RegisterType<ISMPTerminologySource, VariableManagerSMPTerminologySource>();
            SMPTerminologyProvider.TerminologySource = _serviceUnityContainer.Resolve<ISMPTerminologySource>();

            // Registering Asset disposal validation service
            var assetMyWorkValidator = new AssetMyWorkValidator(_databaseService);
            // The validators run in the order given here; the single work-order validator instance
            // is shared with the delete array below.
            var disposeValidators = new IDisposeAssetValidator[]
                                   {
                                           new DisposeAssetDateValidator(), // Check the disposal date
                                           assetMyWorkValidator, // Check if there are incomplete opened work orders against the asset
                                   };

            // The delete check uses only the work-order validator; no date check applies to
            // deletion.
            var deleteValidator = new IDeleteAssetValidator[]
                                       {
                                           assetMyWorkValidator, // Check if there are incomplete opened work orders against the asset
                                       };

            // Each interface is mapped to its concrete type, and an instance is registered under
            // that concrete type. Resolving the interface follows the mapping and returns the
            // instance built here with its validator array.
            _serviceUnityContainer.RegisterType<IAssetDisposalValidationService, AssetDisposalValidationService>()
                                     .RegisterInstance(new AssetDisposalValidationService(disposeValidators))
                                     .RegisterType<IAssetDeleteValidationService, AssetDeleteValidationService>()
                                     .RegisterInstance(new AssetDeleteValidationService(deleteValidator));


            // This is a singleton, so it is the same service that was resolved earlier to register
            // its receivers.
            IAssetRegisterService assetRegisterService = _serviceUnityContainer.Resolve<IAssetRegisterService>();
            // LoadDatabaseServiceDependentColletions set ValuationPeriodManager.Instance before
            // this; this call initialises that instance with the asset register service and a null
            // second argument.
            ValuationPeriodManager.Instance.Initialise(assetRegisterService, null);
            // Replaces the static helper so financial-year lookups use the current database
            // service.
            FinancialYearHelper.Instance = new FinancialYearHelper(this._databaseService);

            IAssetDisposalValidationService assetDisposalValidationService = _serviceUnityContainer.Resolve<IAssetDisposalValidationService>();
            // AssetDisposalManager reads its validation service from this static, so disposal
            // checks use the validator array built above.
            AssetDisposalManager.AssetDisposalValidationService = assetDisposalValidationService;

            // Register WriteOffAssetService
            WriteOffAssetService writeOffAssetService = new WriteOffAssetService(_serviceUnityContainer.Resolve<IDatabaseService>(), _serviceUnityContainer.Resolve<IAssetRegisterService>());
            WriteOffAssetHelper.WriteOffAssetService = writeOffAssetService;
        }

        /// <summary>
        /// Does nothing without a database service. Otherwise it also resolves the
        /// IAssetIndexParser and IVariableManagerService registered by ValidateDatabase.
        /// </summary>
        public void InitAccessControlManager()
        {
            if (_databaseService != null)
            {
                _accessControlManager = new AccessControlManager(_databaseService);
                // The manager refreshes before any descriptors are registered with it.
                _accessControlManager.Refresh();
                _accessControlManager.RegisterDescriptor(AccessControlManager.UserManagementDescriptor);
                // the other parts' descriptors, so that a role can be granted them
                foreach (var descriptor in new[]
                {
                    VariableManagerSecurity.AccessControlDescriptor, CategoryConfigSecurity.AccessControlDescriptor, GraffitiSecurity.AccessControlDescriptor,
                    ManualManagementSecurity.ManualManagementDescriptor, ManualManagementSecurity.SmpManualManagementDescriptor, CustomReportDesignerSecurity.AccessControlDescriptor,
                    AssetCategoryAccessControlDescriptors.PlanningDescriptor, AssetCategoryAccessControlDescriptors.ManagementDescriptor, AssetCategoryAccessControlDescriptors.BulkArchiveDescriptor,
                    WeightingManager.AccessControlDescriptor, MDCombinationManager.AccessControlDescriptor, ValuationPatternManager.AccessControlDescriptor,
                    ScalingRulesManager.ScalingsDescriptor, MyData.Components.MDComboBoxNS.Data.MDComboBoxItemCollection.MDComboBoxItemCollectionDescriptor, ContactManager.ContactDescriptor,
                    ApplicationIdentities.CustomerRequestDescriptor, ApplicationIdentities.InspectionDescriptor, ApplicationIdentities.WorkTicketDescriptor,
                    ApplicationIdentities.CallCenterDescriptor, ApplicationIdentities.ProgrammedMaintenanceDescriptor, ApplicationIdentities.SMPLayoutControlCustomizationDescriptor,
                    IRISSecurity.AccessControlDescriptor, BulkDeleteSecurity.AccessControlDescriptor, BulkAssetIdChangeSecurity.AccessControlDescriptor,
                    MyData.MyWork.DataIntegration.Civica.CivicaSecurity.AccessControlDescriptor
                })
                {
                    // Each descriptor is registered in array order after the user-management
                    // descriptor.
                    _accessControlManager.RegisterDescriptor(descriptor);
                }

                // Create config file parser that will determine visibility of ac.
                IAssetIndexParser xmlParser = _serviceUnityContainer.Resolve<IAssetIndexParser>();
                IVariableManagerService vms = _serviceUnityContainer.Resolve<IVariableManagerService>();
                AssetIndexXmlLicenseParser assetIndexXmlLicenseParser = new AssetIndexXmlLicenseParser(xmlParser, _databaseService, vms);
                // Registered under its concrete type; the interface registration is replaced two
                // lines below.
                _serviceUnityContainer.RegisterInstance(assetIndexXmlLicenseParser);

                // The access-control parser wraps the licence parser, so lookups pass through
                // access control, then licence filtering, then the earlier parser.
                AssetIndexXmlAccessControlParser assetIndexXmlAccessControlParser = new AssetIndexXmlAccessControlParser(assetIndexXmlLicenseParser, _accessControlManager);
                // This replaces the IAssetIndexParser registration, so later resolves get the
                // outermost wrapper. Calling this method again wraps whatever is registered at
                // that time.
                _serviceUnityContainer.RegisterInstance<IAssetIndexParser>(assetIndexXmlAccessControlParser);
                _serviceUnityContainer.RegisterInstance<IAccessControlManager>(_accessControlManager);
                // Both keys are among those that ResetServiceHelper unregisters.
                AppToolKit.GetInstance().RegisterComponent("MyData.Component.AccessControl",_accessControlManager);
                AppToolKit.GetInstance().RegisterComponent("MyData.Components.Services.VariableManagerService", vms);
            }
        }

        /// <summary>
        /// The instance is registered under IDatabaseService. The logging appender also writes
        /// through this same connection, so log output goes to the main database, and XPO's default
        /// data layer is a connection of it.
        /// </summary>
        public void InitDatabaseService(IDatabaseService databaseService)
        {
            // Every later step reads this field, so this call has to come before the Validate and
            // Register methods.
            _databaseService = databaseService;
            // The generic type is inferred from the parameter, so the registration is under
            // IDatabaseService.
            _serviceUnityContainer.RegisterInstance(databaseService);
            MssqlAppender.AppenderDatabaseService = _databaseService;
            // the modules' persistent objects (work management, bookings, sustainability, fleet) live in the same database
            Cysalix.Data.Database.XPO.XpoUtilities.SetDefaultConfig(databaseService.CreateConnection());
        }

        /// <summary>
        /// Builds a SQL Server connection for the reporting database and an SSAS service from the
        /// preferences, then combines both in one reporting service.
        /// </summary>
        public void InitReportDatabaseSevice(Preference preferenceSystem)
        {
            SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder()
            {
                DataSource = preferenceSystem.OLAP_DS_ServerName,
                InitialCatalog = preferenceSystem.OLAP_DS_Catalog,
                IntegratedSecurity = preferenceSystem.OLAP_DS_Security
            };
            // SQL credentials are set only when integrated security is off. For example, if
            // OLAP_DS_Security is true, UserID and Password stay unset and the connection uses the
            // Windows identity.
            if (!sqlConnectionStringBuilder.IntegratedSecurity)
            {
                sqlConnectionStringBuilder.UserID = preferenceSystem.OLAP_DS_UserName;
                sqlConnectionStringBuilder.Password = preferenceSystem.OLAP_DS_UserPassword;
            }

            // Kept in the field rather than the container, so ValidateDatabase can hand it to the
            // report checker.
            _reportDatabaseService = new DatabaseService(sqlConnectionStringBuilder.ConnectionString);

            // The server and catalog come from preferences, but the cube name is always the base
            // constant.
            var ssasService = new SSASService
            {
                ServerName = preferenceSystem.SSASServerName,
                Catalog = preferenceSystem.SSASCatalog,
                CubeName = SSASServiceConstants.BASE_CUBE_NAME
            };

            _serviceUnityContainer.RegisterInstance<ISSASService>(ssasService);
            // ResetServiceHelper unregisters this key so the next start can register it again.
            AppToolKit.GetInstance().RegisterComponent("MyData.Components.Services.SSASReporting.SSASService", ssasService);

            // Whether SSAS is used comes from preferences, while the SQL service is always passed
            // in as well.
            _serviceUnityContainer.RegisterInstance<IReportingService>(new ReportingService(_reportDatabaseService,
                                                                                            ssasService) { UseSSAS = preferenceSystem.IsSSASEnabled });
        }

        /// <summary>
        /// Load all of the collections that we are dependant on having a valid database service available
        /// </summary>
        private void LoadDatabaseServiceDependentColletions()
        {
            // With no database service nothing loads and the flag stays false, so a later call
            // tries again.
            if (_databaseService != null)
            {
                // The flag is set before any manager is built.
                _haveCollectionsLoaded = true;

                // This registration replaces any earlier IVariableManagerService, and the managers
                // below are given this instance.
                // The start reads the variables of its own database: the cache is shared by every instance,
                // and what an earlier start (another configuration, chosen before Back) left is dropped.
                VariableManagerService variableManagerService = new VariableManagerService(_databaseService, true);
                // Refreshing straight after construction fills the shared cache from this database
                // before any manager reads it.
                variableManagerService.RefreshCache();
                _serviceUnityContainer.RegisterInstance<IVariableManagerService>(variableManagerService);

                // Collections etc
                ComboBoxItemCollectionManager.CollectionManager = new ComboBoxItemCollectionManager(_databaseService);

                // Category Combinations
                MDCombinationManager.Manager = new MDCombinationManager(_databaseService);

                // Weightings
                WeightingManager.Instance = new WeightingManager(_databaseService);

                // Work Order Tickets
                FieldTrackerManager.Instance = new FieldTrackerManager(_databaseService);

                // Scaling rules
                ScalingRulesManager.Manager = new ScalingRulesManager(_databaseService);

                //valuation patterns
                ValuationPatternManager.Manager = new ValuationPatternManager(_databaseService, variableManagerService);

                // Valuation period Manager
                ValuationPeriodManager.Instance = new ValuationPeriodManager(_databaseService);

                // Contacts
                var contractorService = new ContractorService();
                // The contractor service feeds the XPO contact manager, which is wrapped in the
                // manager that the static locator exposes.
                var mydataContactXpoManger = new MydataContactXpoManager(contractorService);
                MyDataContactLocator.Instance = new MyDataContactManager(mydataContactXpoManger);
                // Unlike the managers above, this one is built without the database service.
                LookUpEditCollectionManager.CollectionManager = new LookUpEditCollectionManager();
            }
        }

        /// <summary>
        /// Returns true straight away when the stored "Core.Schema" value equals the running
        /// version. Otherwise it runs the checkers; only a successful check stores the new version,
        /// so the next start skips the checks. A failed check returns false and leaves the stored
        /// version unchanged.
        /// </summary>
        public bool ValidateDatabase()
        {

            // A new XML resource service, rooted at the application data path, is created on each
            // call and registered by the next line.
            var xmlResourceService = new XmlResourceService(MDUtilities.ApplicationDataPath);
            // This has to run before the resolve below, since it is what registers
            // IVariableManagerService.
            InitialiseStartupServices(xmlResourceService);

            IVariableManagerService variableManagerService = _serviceUnityContainer.Resolve<IVariableManagerService>();
            variableManagerService.RegisterKeyFromType(typeof(LicenseLoader));


            bool ret = false;

            if (variableManagerService.GetValue("Core.Schema") != MyVersion.FullVersion)
            {
                try
                {
                    IAssetIndexParser xmlParser = _serviceUnityContainer.Resolve<IAssetIndexParser>();
                    // The preference object is read from AppToolKit by key and cast, so it must
                    // have been registered there under that key.
                    Preference preference = (Preference)AppToolKit.GetInstance().GetComponent("MyData.Core.Preference");

                    PatchCountChecker patchCountChecker = new PatchCountChecker(_databaseService);
                    // The patch count is checked before the checkers run, and any exception it
                    // raises goes to the catch below.
                    patchCountChecker.CheckCountofPatches();
                    
                    // The report checker gets _reportDatabaseService exactly as
                    // InitReportDatabaseSevice left it.
                    DbChecker[] dbCheckers = new DbChecker[]{
                        new MainDbChecker(xmlResourceService, xmlParser, _databaseService),
                        new ReportDbChecker(xmlResourceService, xmlParser, _reportDatabaseService, preference)
					};

                    DatabaseChecker databaseChecker = new DatabaseChecker(dbCheckers);
                    ret = databaseChecker.VerifyDatabase();
                    if (ret)
                    {
                        // Stores the running version as the schema value. For example, if the
                        // stored value is older, success here makes the next start take the
                        // equality branch.
                        variableManagerService.UpdatePlugin("Core.Schema", MyVersion.FullVersion, null);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the try block, including the version update, is rethrown with
                    // both versions and the original exception attached.
                    throw new MyDataVersionCheckException(variableManagerService.GetValue("Core.Schema"), MyVersion.FullVersion, ex);
                }
            }
            else
            {
                ret = true;
            }
            return ret;
        }


        /// <summary>
        /// Loads the collections if needed, then registers the XML resource service, a singleton
        /// control builder stocked with GUI control types, and the parser chain built on both.
        /// </summary>
        private void InitialiseStartupServices(IXmlResourceService xmlResourceService)
        {
            if (!_haveCollectionsLoaded) LoadDatabaseServiceDependentColletions();

            var variableManagerService = _serviceUnityContainer.Resolve<IVariableManagerService>();


            // Registered explicitly under the interface, since the argument type alone would not
            // say which key to use.
            _serviceUnityContainer.RegisterInstance(typeof(IXmlResourceService), xmlResourceService);
            // A singleton, so the builder resolved below, together with every control registered
            // on it, is the one the parser chain and later resolves use.
            _serviceUnityContainer.RegisterType<IControlBuilderService, ControlBuilderService>(new ContainerControlledLifetimeManager());

            var builderService = _serviceUnityContainer.Resolve<IControlBuilderService>();
            builderService.Register(new AutoIdTextEditGuiControl());
            builderService.Register(new CenteringPanelGuiControl());
            builderService.Register(new CheckEditGuiControl());
            builderService.Register(new ContactControl());
            builderService.Register(new DatePickerGuiControl());
            builderService.Register(new DateTimePickerGuiControl());
            builderService.Register(new GroupBoxGuiControl());
            builderService.Register(new GuiFormComponent());
            builderService.Register(new InjectionContainerGuiControl());
            builderService.Register(new LabelGuiControl());
            // A few controls take services in their constructors: this one gets the XML resource
            // service, and the table layout control below gets the variable manager.
            builderService.Register(new ListViewGuiControl(xmlResourceService));
            builderService.Register(new MDComboBoxGuiControl());
            builderService.Register(new MDFieldTrackComboBoxGuiControl());
            builderService.Register(new MDFlowLayoutPanelGuiControl());
            builderService.Register(new MDTableLayoutPanelGuiControl(variableManagerService));
            builderService.Register(new MemoEditGuiControl());
            builderService.Register(new NumericTextboxGuiControl());
            builderService.Register(new PanelGuiControl());
            builderService.Register(new MDTabControlGuiControl());
            builderService.Register(new TabPageGuiControl());
            builderService.Register(new TextEditGuiControl());
            builderService.Register(new ValuationPatternSelectorGuiControl());
            builderService.Register(new ExternalHyperLinkEditGuiControl());
            builderService.Register(new LayoutControlGuiControl());
            builderService.Register(new ThumbnailGuiControl());
            builderService.Register(new InformationGridGuiControl());
            builderService.Register(new HierarchyTreeControl());
            builderService.Register(new SummaryFieldControlGuiControl());
            builderService.Register(new SPIEditGuiControl());
            builderService.Register(new WorkTicketGuiControl());
            builderService.Register(new FleetAggregateInfoContainerGuiControl());
            builderService.Register(new ComponentControl());

            // Phase 1 reads through the XML resource service, phase 2 wraps it using the control
            // builder, and the cache wraps phase 2, so the cache is outermost until
            // InitAccessControlManager adds more layers.
            _serviceUnityContainer.RegisterInstance<IAssetIndexParser>(new AssetIndexXmlCacheParser(
                      new AssetIndexXmlPhase2Parser(
                      new AssetIndexXmlPhase1Parser(xmlResourceService),xmlResourceService, builderService)));
        }
        
        public bool ValidateLicense()
        {
            // The variable manager comes from the registration made by ValidateDatabase, so this
            // method needs that call first.
            var variableManagerService = _serviceUnityContainer.Resolve<IVariableManagerService>();

            // The loader gets a single handler and a single content type, together with the
            // database and variable manager.
            _licenseLoader = new LicenseLoader(new List<Cysalix.Licence.ILicenseHandler>() {new DummyLicenseHandler()},
                                                new List<ILicenseContent>() { new AssetIndexLicenseContent() },
                                                _databaseService, variableManagerService);
            // the main window's licence view installs through it
            _serviceUnityContainer.RegisterInstance<ILicenseLoader>(_licenseLoader);


            // LicenseStatus has to be initialised before the descriptor is chosen, because
            // InitApplicationDescriptor reads its validity and content.
            LicenseStatus.Initialize(_licenseLoader, null);
            InitApplicationDescriptor();

            // An internal licence passes even when LicenseStatus reports the licence as invalid.
            return LicenseStatus.IsInternalLicense() || LicenseStatus.IsLicenseValid;
        }

        /// <summary>
        /// When licensing is skipped, the licence descriptor is used only if IsUseLicense(null), a
        /// valid licence and valid content all hold; any false gives the generic one. Otherwise a
        /// valid licence alone gives the licence descriptor.
        /// </summary>
        private void InitApplicationDescriptor()
        {
            if (_licenseLoader == null)
            {
                _applicationDescriptor = new MyDataApplicationDescriptor();
            }
            else if (_licenseLoader.IsLicenseSkip())
            {
                // if license skip and user has not license or has an invalid license needto fall back onto a generic descriptor
                if (_licenseLoader.IsUseLicense(null) && LicenseStatus.IsLicenseValid && LicenseStatus.HasValidLicenseContent)
                {
                    _applicationDescriptor = new MyDataLicenseApplicationDescriptor(LicenseStatus.LicenseContent);
                }
                else
                {
                    _applicationDescriptor = new MyDataApplicationDescriptor();
                }
            }
            else if (LicenseStatus.IsLicenseValid)
            {
                _applicationDescriptor = new MyDataLicenseApplicationDescriptor(LicenseStatus.LicenseContent);
            }
            else
            {
                _applicationDescriptor = new MyDataApplicationDescriptor();
            }

            // Registered under IMyDataPackageDescriptor, the field's type, so resolving that
            // interface returns this choice.
            _serviceUnityContainer.RegisterInstance(_applicationDescriptor);
            AppToolKit.GetInstance().RegisterComponent("MyData.ApplicationCustomization.IMyDataPackageDescriptor", _applicationDescriptor);
            // The hard cast throws if the chosen descriptor does not implement
            // IApplicationResourceDescriptor; both registrations point at the same object.
            _serviceUnityContainer.RegisterInstance<IApplicationResourceDescriptor>((IApplicationResourceDescriptor)_applicationDescriptor);
            AppToolKit.GetInstance().RegisterComponent("Cysalix.Common.ApplicationCustomization.IApplicationResourceDescriptor", ((IApplicationResourceDescriptor)_applicationDescriptor));
        }
    }
}
