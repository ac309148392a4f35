/*
 * Builds plain WCF service hosts and, the first time a factory instance runs, wires up the
 * application's shared services before the host is returned. CreateServiceHost configures log4net,
 * creates the host, then calls RegisterGlobalServices. That method reads configuration, creates
 * the database service, validates the license, and fills ServiceLocator, AppToolKit components and
 * static members on the domain managers. The registration steps share _databaseService and depend
 * on their order, because later steps read singletons and components set by earlier ones.
 * AssetRegisterService is read from AppToolKit but is never registered by this class.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Activation;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Database;
using Cysalix.Data.Database.XPO;
using myDataWebService.Configuration;
using myDataWebService.Engine.SelviLia;
using MyData.Components.Attachments;
using MyData.Components.Contact;
using MyData.Components.Contact.Contractor;
using MyData.Components.Security;
using MyData.Components.Validation;
using MyData.Components.Validation.Dispose;
using MyData.Components.Scaling.Data;
using MyData.Components.Services;
using MyData.Components.Services.WriteOffAsset;
using MyData.Components.ValuationPatterns;
using MyData.Components.ValuationPeriod;
using MyData.Components.Weighting;
using myDataWebService.Engine;
using myDataWebService.Services;
using myDataWebService.Services.DocumentService;
using myDataWebService.Services.ImageService;
using myDataWebService.Services.LicenseService;
using log4net;
using MyData.MyWork;
using MyData.MyWork.Validation;
using MyData.Util;
using log4net.Appender;
using log4net.Config;
using log4net.Repository.Hierarchy;
using Xpo = DevExpress.Xpo;

namespace myDataWebService.ServiceHost
{
    /// <summary>
    /// Overrides only CreateServiceHost; everything else is inherited from the WCF activation
    /// factory.
    /// </summary>
    public class ServiceHostFactory : System.ServiceModel.Activation.ServiceHostFactory
    {

        /// <summary>
        /// Shared by all instances; it writes through whatever appenders log4net holds at call
        /// time, including after ConfigureLog4Net moves the file.
        /// </summary>
        private static readonly ILog Log;
        static ServiceHostFactory()
        {
            Log = LogManager.GetLogger(typeof(ServiceHostFactory));
        }
        /// <summary>
        /// Set only at the end of a full registration run, so an exception or the early
        /// MetadataService return leaves it false.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// Created in RegisterGlobalServices from the configured connection string and shared by
        /// every Register step; null until then.
        /// </summary>
        private IDatabaseService _databaseService;
        
        /// <summary>
        /// Create Service Host
        /// </summary>
        protected override System.ServiceModel.ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            // Reloads log4net settings from the application configuration on every call;
            // ConfigureLog4Net later redirects the first appender, so a RollingFileAppender must
            // be configured there.
            XmlConfigurator.Configure();
            System.ServiceModel.ServiceHost host = new System.ServiceModel.ServiceHost(serviceType, baseAddresses);
            Log.Info(" Starting new process ");
            // Runs after the host object exists but before it is returned, so an exception during
            // the bootstrap fails host creation.
            RegisterGlobalServices();
            return host;
        }

        private string ApplicationVirtualPath
        {
            // Self-hosted (no ASP.NET), the instance's virtual path comes from the host's settings.
            get { return System.Web.Hosting.HostingEnvironment.ApplicationVirtualPath ?? System.Configuration.ConfigurationManager.AppSettings["ApplicationVirtualPath"]; }
        }


        /// <summary>
        /// Register global services
        /// </summary>
        private void RegisterGlobalServices()
        {
            if (_isInitialized)
                return;
            // Configuration comes first because logging, the share directory and the connection
            // string all read from it.
            IConfigurationService configService = RegisterConfigService();
            ConfigureLog4Net(configService);
            MDUtilities.MDPSharedDirPath = configService.ShareDirectory;
            var dbConnectionString = configService.ConnectionString;
            var databaseServiceFactory = new DatabaseServiceFactory(dbConnectionString);
            _databaseService = databaseServiceFactory.DatabaseService;
            // If a MetadataService component is already registered, the method returns here, and
            // none of the services below are registered again.
            var component = AppToolKit.GetInstance().GetComponent("MetadataService");
            if (component != null)
            {
                // do nothing already exist
                return;
            }
            // Variable Manager
            var variabeManagerService = new VariableManagerService(_databaseService, false);
            // Registered before the core services because RegisterCoreServices fetches it back
            // through ServiceLocator for ValuationPatternManager.
            ServiceLocator.Register<IVariableManagerService>(variabeManagerService);

            // License validation service
            var licenseService = new LicenseService(_databaseService, variabeManagerService);
            // The license is checked before the license service or any domain manager is
            // registered.
            licenseService.ValidateLicense();
            ServiceLocator.Register<ILicenseService>(licenseService);
            //init xpo stuff
            InitXpoDefaults(_databaseService);
            // Assigns the static managers that InitializeCoreService and
            // CreateNewCategoryMetadataService call into, so it must run before both; reversing
            // the order would call Reload on managers not yet created.
            RegisterCoreServices(_databaseService);
            RegisterWebServiceAccessControlManager();
            RegisterCategoryMetadataService(configService);
            InitializeCoreService();

           
            // Needs an AssetRegisterService component already in AppToolKit and throws otherwise,
            // which stops the bootstrap before _isInitialized is set.
            RegisterDisposeValidators(_databaseService);
            RegisterWriteOffService();
            RegisterSMPService(_databaseService);
            _isInitialized = true;
        }

        private void ConfigureLog4Net(IConfigurationService configurationService)
        {
            log4net.ILog[] log = LogManager.GetCurrentLoggers();
            // The path is built from the instance base path; for example, C:\Inst becomes
            // C:\Inst\Logs\LogFile.
            string strLogPath = configurationService.CurrentInstanceBasePath + "\\Logs\\" + "LogFile";
             
            Log.Debug(string.Format("Changing log file location to {0}", strLogPath));
        
            // Set Logger File
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            // Assumes the first appender in the repository is a RollingFileAppender; an empty list
            // or another appender type throws here.
            RollingFileAppender appender = (RollingFileAppender)hierarchy.GetAppenders()[0];
            appender.File = strLogPath;
            // log4net applies the new File value only after ActivateOptions reopens the appender.
            appender.ActivateOptions();
        }

        private IConfigurationService RegisterConfigService()
        {
            // Path resolution depends on ApplicationVirtualPath, so a self-hosted run without that
            // app setting passes null here.
            var configurationService = new ConfigurationService(new ConfigurationPathHelper(ApplicationVirtualPath),
                                                                 new GlobalConfigFactory());
            ServiceLocator.Register<IConfigurationService>(configurationService);
            return configurationService;
        }

        private static void InitXpoDefaults(IDatabaseService databaseService)
        {
            // A fresh connection from the database service becomes XPO's default; this runs before
            // RegisterCoreServices builds the managers.
            XpoUtilities.SetDefaultConfig(databaseService.CreateConnection());
        }

        private static void RegisterCoreServices(IDatabaseService databaseService)
        {
           
            ValuationPeriodManager.Instance = new ValuationPeriodManager(databaseService);
            ComboBoxItemCollectionManager.CollectionManager = new ComboBoxItemCollectionManager(databaseService);
            ScalingRulesManager.Manager = new ScalingRulesManager(databaseService);
            WeightingManager.Instance=new WeightingManager(databaseService);
            //Valuation Pattern Manager will used in further steps(relying on property: "CurrentInstanceBasePath" )
            var variableManagerService = ServiceLocator.Get<IVariableManagerService>();
            ValuationPatternManager.Manager = new ValuationPatternManager(databaseService, variableManagerService);

            // Contractor data is exposed through MyDataContactLocator, which wraps the XPO-backed
            // contact manager.
            var xpoContractorManager = new MydataContactXpoManager(new ContractorService());//create new ContractorService
            MyDataContactLocator.Instance = new MyDataContactManager(xpoContractorManager);
        }
        /// <summary>
        /// use together with RegisterCoreServices
        /// </summary>
        private void InitializeCoreService()
        {
            // Valid only after RegisterCoreServices has assigned these static managers.
            ComboBoxItemCollectionManager.CollectionManager.Reload();
            ValuationPatternManager.Manager.Initialise();
        }

        private void RegisterWebServiceAccessControlManager()
        {
            // An access control manager already registered under this key is kept; otherwise a
            // WebserviceAccessManager on the shared database service is registered.
            var acl = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as IAccessControlManager;
            if (acl != null)
            {// do nothing already defined
                return;
            }
            acl = new WebserviceAccessManager(_databaseService);
            AppToolKit.GetInstance().RegisterComponent("MyData.Component.AccessControl", acl);
        }


        private void RegisterCategoryMetadataService(IConfigurationService configurationService)
        {
            
            var component = AppToolKit.GetInstance().GetComponent("MetadataService");
            // Metadata is created and loaded only when no MetadataService component exists yet.
            if (component == null)
            {
                CreateNewCategoryMetadataService(configurationService, _databaseService);
            }
        }

        private void RegisterDisposeValidators(IDatabaseService databaseService)
        {
            var myWorkValidator = new AssetMyWorkValidator(databaseService);
            var assetRegisteryService = (IAssetRegisterService)AppToolKit.GetInstance().GetComponent("AssetRegisterService");
            // The cast yields null when the component is missing, which is caught here; a
            // registered component of another type throws InvalidCastException on the cast
            // instead.
            if(assetRegisteryService == null)
                throw new Exception("AssetRegisterService is not ready");

            var taxationValidator = new AssetTaxationValidator(assetRegisteryService, databaseService);
            // The date validator takes no dependencies, while the MyWork and taxation validators
            // reuse the shared database service.
            var disposeValidators = new IDisposeAssetValidator[]
                                        {
                                            new DisposeAssetDateValidator(),
                                            myWorkValidator,
                                            taxationValidator
                                        };
            var validator = new AssetDisposalValidationService(disposeValidators);

            // Stored on a static property of AssetDisposalManager rather than in ServiceLocator.
            MyData.Components.AssetDisposal.AssetDisposalManager.AssetDisposalValidationService = validator;
        }

        private void RegisterWriteOffService()
        {
            // This step has no null check of its own; it runs after RegisterDisposeValidators,
            // which has already thrown if the component was missing.
            var assetRegisteryService = (IAssetRegisterService)AppToolKit.GetInstance().GetComponent("AssetRegisterService");
            WriteOffAssetHelper.WriteOffAssetService = new WriteOffAssetService(_databaseService, assetRegisteryService);
        }

        private static void CreateNewCategoryMetadataService(IConfigurationService configurationService, IDatabaseService databaseService)
        {
            // Reloads the managers created in RegisterCoreServices before the metadata instance is
            // built.
            ComboBoxItemCollectionManager.CollectionManager.Reload();
            ScalingRulesManager.Manager.RefreshRules();
            WeightingManager.Instance.Reload();
            ValuationPatternManager.Manager.Initialise();
            Log.Info(string.Format("Initializing category meta data service from instance base file path: {0} at Time: {1}", configurationService.CurrentInstanceBasePath, DateTime.Now.ToString("dd'/'MM'/'yyyy HH:mm:ss.fff tt")));
            
            // Built from the instance base path and the shared database service.
            var metaDataServiceInstance = new MetadataServiceInstanceHelper(configurationService.CurrentInstanceBasePath, databaseService).MetaDataServiceInstance;
            
            // Only the valuation period and financial year setup below is timed, not the reloads
            // above.
            var startTime = DateTime.Now;
            var assetRegisteryService = (IAssetRegisterService)AppToolKit.GetInstance().GetComponent("AssetRegisterService");

            ValuationPeriodManager.Instance.Initialise(assetRegisteryService);
            FinancialYearHelper.Instance = new FinancialYearHelper(databaseService);
            // Looks up the valuation period for the current financial year start and discards the
            // result.
            ValuationPeriodManager.Instance.GetValuationPeriod(FinancialYearHelper.Instance.CurrentStartDate);

            var endTime = DateTime.Now;
            TimeSpan ts = endTime - startTime;
            // Uses the TimeSpan components, so 75.5 seconds logs as 1 Minutes, 15 second(s), 500
            // milliseconds, and whole hours are dropped.
            string log = string.Format(
                " {0} Minutes , {1} second(s), {2} milliseconds (service host factory)",
                ts.Minutes, ts.Seconds, ts.Milliseconds);
            
            Log.Info(log);
        }
        /// <summary>
        /// Register smp  service
        /// </summary>
        private void RegisterSMPService(IDatabaseService databaseService)
        {
            // Needs the AssetRegisterService component and the database service; this is the last
            // step before the bootstrap marks itself initialised.
            MyData.MyWork.MyWorkManager.Instance = new MyWorkManager((IAssetRegisterService)AppToolKit.GetInstance().GetComponent("AssetRegisterService"), databaseService);
        }
    }
}
