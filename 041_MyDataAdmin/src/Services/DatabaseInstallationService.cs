/*
 * Builds ordered lists of progress action items that install or upgrade the main database and the
 * report database, and runs only the checks needed to choose which items to queue. The queued
 * items run later, wherever the list is executed. The expected call order is the constructor, then
 * LoadPreference to read the configuration and create both database services, then InitConnection
 * to create the connections, then TestConfigurations, InstallAssetRegister and
 * InstallReportDatabase. InstallAssetRegister leaves two public counters that
 * InstallReportDatabase uses as starting indexes, so patch and script numbering continues across
 * both lists. The checks read information_schema and XPO ExecutedPatch records, opening a
 * connection briefly and closing it again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using Cysalix.Data.Database;
using DevExpress.Xpo;
using MyData.Admin.AutoPatches;
using MyData.Admin.InstallProgress;
using MyData.Components;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Patch;
using MyData.Components.Scaling.Data;
using MyData.Components.Services;
using MyData.Components.Services.SSASReporting.Implementation;
using MyData.Components.Services.SSASReporting.Interfaces;
using MyData.Components.Services.ScriptServices;
using MyData.Components.Weighting;
using MyData.Core.Preferences;
using MyData.Data;
using MyData.Metadata;
using MyData.Resource;
using SSASServiceConstants = MyData.Components.Services.SSASReporting.Implementation.SSASServiceConstants;

namespace MyData.Admin.Services
{
    public class DatabaseInstallationService : IDatabaseInstallationService
    {
        private static readonly log4net.ILog Logger =
          log4net.LogManager.GetLogger(typeof(DatabaseInstallationService));

        #region Public Properties

        /// <summary>
        /// Set only by InstallAssetRegister, and only when the main database could be opened. It
        /// holds the next patch index, one past the last one used: indexes start at 1, so three
        /// required patches get 1, 2 and 3 and leave 4. InstallReportDatabase numbers its report
        /// patches from this value.
        /// </summary>
        public int MyDataPatchCount;
        /// <summary>
        /// Holds the number of main scripts queued for a blank database, because script indexes
        /// start at 0. Five scripts get 0 to 4 and leave 5. It stays 0 when no scripts were queued,
        /// and report script indexes continue from it.
        /// </summary>
        public int MyDataReportPatchCount;
        /// <summary>
        /// Created by LoadPreference from the configured connection string; InitConnection and
        /// IsValidToTestConnection read it, so LoadPreference must come first.
        /// </summary>
        public IDatabaseService DatabaseService;
        /// <summary>
        /// Replaced by each InitConnection call. The check methods open it and close it again, so
        /// it is left closed for the queued items that receive it.
        /// </summary>
        public DbConnection DbConnection;

        #endregion

        #region Private Properties

        private IXmlResourceService _xmlResourceService;
        private ControlBuilderService _controlBuilderService;

        /// <summary>
        /// Built from the OLAP_DS settings of the preference, not from the main connection string.
        /// </summary>
        private IDatabaseService _reportDatabaseService;
        private DbConnection _reportDbConnection;

        /// <summary>
        /// Null until LoadPreference runs; most methods read it without a null check.
        /// </summary>
        private Preference _preference;

        #endregion

        #region Constructors

        public DatabaseInstallationService(IXmlResourceService xmlResourceService,
            ControlBuilderService controlBuilderService)
        {
            Init(xmlResourceService, controlBuilderService);
        }

        #endregion

        #region Public Methods

        public void Init(IXmlResourceService xmlResourceService, ControlBuilderService controlBuilderService)
        {
            _xmlResourceService = xmlResourceService;
            _controlBuilderService = controlBuilderService;
        }

        /// <summary>
        /// Disposes any earlier connection before replacing it, so repeated calls don't keep the
        /// old ones alive. Both services must already exist, which LoadPreference ensures.
        /// </summary>
        public void InitConnection()
        {
            if (DbConnection != null)
            {
                DbConnection.Dispose();
            }

            DbConnection = DatabaseService.CreateConnection();

            if (_reportDbConnection != null)
            {
                _reportDbConnection.Dispose();
            }

            // The report connection is created whether or not SSAS is enabled in the preference.
            _reportDbConnection = _reportDatabaseService.CreateConnection();
        }

        /// <summary>
        /// Connection Tasks
        /// </summary>
        /// <param name="actionItems"></param>
        public void TestConfigurations(List<IProgressActionItem> actionItems)
        {
            // Queued first, so the shared directory item runs before either connection test.
            TestAndCreateSharedDirectory(actionItems);
            actionItems.Add(new ConnectionProgressItem("Test Database Connection", DbConnection, false, false));
            actionItems.Add(new ConnectionProgressItem("Test SSAS Connection", _reportDbConnection, true,
                _preference.IsSSASEnabled));
        }

        /// <summary>
        /// Connection Tasks
        /// </summary>
        /// <param name="actionItems"></param>
        public void TestAndCreateSharedDirectory(List<IProgressActionItem> actionItems)
        {
            actionItems.Add(new TestAndCreateSharedDirectoryProgressItem(_preference.DefaultSharedDirectoryPath));
        }

        /// <summary>
        /// Treats the main database as blank when it has no Roles table in the current catalog or
        /// the Roles table has no rows. A Roles table with three rows gives a count of 3 and
        /// returns false. InstallAssetRegister calls this several times, and each call opens,
        /// queries and closes the connection again.
        /// </summary>
        public bool IsBlankMyDataDatabase()
        {
            int count = 0;

            if (DbConnection == null)
            {
                // Creates both connections on first use if InitConnection has not been called yet.
                InitConnection();
            }

            if (DbConnection.State != ConnectionState.Open)
            {
                DbConnection.Open();
            }

            // If the connection is not open at this point, count stays 0 and the database is
            // reported as blank.
            if (DbConnection.State == ConnectionState.Open)
            {
                using (DbCommand rolesCommand = DbConnection.CreateCommand())
                {
                    rolesCommand.CommandText =
                        "SELECT count(*) FROM information_schema.tables where TABLE_CATALOG = @catalog " +
                        "AND TABLE_NAME=@tableName";
                    // Binding the catalog to the connection's current database keeps tables with
                    // the same name in other catalogs out of the count.
                    AddParameter(rolesCommand, "@catalog", DbConnection.Database);
                    AddParameter(rolesCommand, "@tableName", "Roles");


                    int roleTableExists = (int)rolesCommand.ExecuteScalar();
                    //IS this new table empty?
                    if (roleTableExists > 0)
                    {
                        // The same command is reused; the parameters added above stay attached but
                        // are not referenced by this text.
                        rolesCommand.CommandText = String.Format("SELECT COUNT(*) FROM Roles");
                        count = (int)rolesCommand.ExecuteScalar();
                    }
                    else
                    {
                        count = 0;
                    }
                }
            }

            // The connection is closed whatever the result, so callers always get it back closed.
            if (DbConnection != null)
            {
                if (DbConnection.State != ConnectionState.Closed)
                {
                    DbConnection.Close();
                }
            }

            return count == 0;
        }

        /// <summary>
        /// Reads the configuration at configPath and creates both database services from it. It
        /// must run before InitConnection and before any method that reads the preference.
        /// </summary>
        public void LoadPreference(string configPath)
        {
            _preference = new PreferenceInstall(configPath);
            SqlConnectionStringBuilder connectionStringBuilder =
                new SqlConnectionStringBuilder(_preference.ConnectionString);
            // With PersistSecurityInfo set, the password stays in the connection string after a
            // connection opens. Later readers such as IsValidToTestConnection, and connections
            // made from this string, still get the credentials.
            connectionStringBuilder.PersistSecurityInfo = true;
            var service = new DatabaseServiceFactory(connectionStringBuilder.ConnectionString);
            DatabaseService = service.DatabaseService;

            _reportDatabaseService = new DatabaseServiceFactory(BuildReportDatabaseConnectionString()).DatabaseService;
        }

        /// <summary>
        /// Returns true only when a ValuationPeriods table exists in the current catalog and holds
        /// at least one row; a missing or empty table gives false. Unlike IsBlankMyDataDatabase, it
        /// does not create the connection, so InitConnection must have run.
        /// </summary>
        public bool HasValuationPeriodRow()
        {
            int count = 0;
            const string tableName = "ValuationPeriods";

            if (DbConnection.State != ConnectionState.Open)
            {
                DbConnection.Open();
            }

            if (DbConnection.State == ConnectionState.Open)
            {
                using (DbCommand rolesCommand = DbConnection.CreateCommand())
                {
                    rolesCommand.CommandText =
                        "SELECT count(*) FROM information_schema.tables where TABLE_CATALOG = @catalog " +
                        "AND TABLE_NAME=@tableName";
                    AddParameter(rolesCommand, "@catalog", DbConnection.Database);
                    AddParameter(rolesCommand, "@tableName", tableName);


                    int roleTableExists = (int)rolesCommand.ExecuteScalar();
                    //IS this new table empty?
                    if (roleTableExists > 0)
                    {
                        // The table name is a constant here, and SQL parameters cannot stand in
                        // for identifiers, so it is formatted into the text.
                        rolesCommand.CommandText = String.Format("SELECT COUNT(*) FROM {0}", tableName);
                        count = (int)rolesCommand.ExecuteScalar();
                    }
                    else
                    {
                        count = 0;
                    }
                }
            }

            if (DbConnection != null)
            {
                if (DbConnection.State != ConnectionState.Closed)
                {
                    DbConnection.Close();
                }
            }

            return count > 0;
        }

        #endregion

        #region MyData Install methods

        /// <summary>
        /// Queues the main install in a fixed order: connection test, system tables, asset tables,
        /// asset GIS tables, assembly tables and SMP GIS tables. Then come the scripts for a blank
        /// database, spatial reference data, valuation settings, variable manager and rule updates,
        /// the admin password and patches, and last the removal of redundant rules. Only the blank,
        /// prerequisite and patch-count checks run during this call.
        /// </summary>
        public void InstallAssetRegister(IDBScriptServices dbScriptServices,
            IVariableManagerService variableManagerService,
            List<IProgressActionItem> actionItems, string adminPassword, DateTime valuationStartDate,
            FinancialRangeOption selectedFinancialRangeOption)
        {
            actionItems.Add(new ConnectionProgressItem("Test Database Connection", DbConnection, false, false));

            // False when opening the connection throws for any reason, such as a missing catalog
            // or an unreachable server. In that case the prerequisite, patch-count, script and
            // patch steps are all skipped.
            bool isDatabaseCreated = IsDatabaseCreatedOrNot(DbConnection);

            // CheckPrerequisitePatches throws when a required earlier patch record is missing. An
            // existing, non-blank database without one stops the whole call with that exception.
            if (isDatabaseCreated && !IsBlankMyDataDatabase() && !CheckPrerequisitePatches())
            {
                return;
            }

            var dbXmlList = _xmlResourceService.GetSystemDocuments(XmlType.Database).ToList();

            actionItems.Add(new NotificationProgressItem(String.Format("Checking System Tables...."), false));

            // Each system XML document is parsed only to get its table name. BuildSystemMetadata
            // throws on a null document.
            var systemTableInstaller = dbXmlList.Select(dbXml => new
            {
                dbXml = dbXml,
                dataMetadata = BuildSystemMetadata(dbXml)
            }).Select(
                a => new InstallSystemDBProgressItem(a.dbXml, a.dataMetadata.TableName, DbConnection,
                    _preference.ConnectionMethod)).Cast<IProgressActionItem>().ToList();

            // Sorting by domain model name makes the items run in alphabetical order rather than
            // resource order.
            actionItems.AddRange(systemTableInstaller.OrderBy(item => item.DomainModel.Name));

            actionItems.Add(new NotificationProgressItem(String.Format("Checking Asset Tables...."), false));
            // Asset metadata comes from a chain: phase 1 parser, then phase 2 parser, then cache
            // parser. The same cache parser backs the AssetRegisterService that the spatial
            // reference, rule update and rule delete items use later.
            var phase1Parser = new AssetIndexXmlPhase1Parser(_xmlResourceService);
            IAssetIndexParser phase2Parser = new AssetIndexXmlPhase2Parser(phase1Parser, _xmlResourceService,
                _controlBuilderService);
            AssetIndexXmlCacheParser assetIndexXmlCacheParser = new AssetIndexXmlCacheParser(phase2Parser);
            IDictionary<string, IAssetCategoryMetadata> assetCategories =
                assetIndexXmlCacheParser.GenerateAssetDictionary();
            var assetRegisterService = new AssetRegisterService(assetIndexXmlCacheParser);

            if (isDatabaseCreated && !IsBlankMyDataDatabase())
            {
                // Runs now, not as a queued item. If it throws, the exception leaves actionItems
                // holding only the items added so far.
                CheckCountofPatches();
            }

            // The list is cleared and refilled so it can be reused for the asset table items, then
            // the GIS items, each group sorted by name.
            systemTableInstaller.Clear();
            systemTableInstaller.AddRange(
                assetCategories.Values.Select(
                    assetCategory => new InstallAssetDbProgressItem(assetCategory, DatabaseService, DbConnection,
                        _preference.ConnectionMethod)));

            actionItems.AddRange(systemTableInstaller.OrderBy(item => item.DomainModel.Name));

            systemTableInstaller.Clear();

            actionItems.Add(new NotificationProgressItem(String.Format("Checking Asset Register GIS Tables...."),
                false));

            systemTableInstaller.AddRange(
                assetCategories.Values.Select(
                    assetCategory => new InstallGISTableProgressItem(assetCategory, DbConnection,
                        _preference.ConnectionMethod)).Cast<IProgressActionItem>());

            actionItems.AddRange(systemTableInstaller.OrderBy(item => item.DomainModel.Name).ToArray());

            actionItems.Add(new NotificationProgressItem(String.Format("Checking Assembly Tables...."), false));
            // Each item is given a display label and an assembly name; the items for the listed
            // assemblies run in this order.
            actionItems.Add(new InstallXPOAssemblyTablesProgressItem(DbConnection, "Controls", "Cysalix.Controls"));
            actionItems.Add(new InstallXPOAssemblyTablesProgressItem(DbConnection, "Components", "MyData.Components"));
            actionItems.Add(new InstallXPOAssemblyTablesProgressItem(DbConnection, "Strategic Management Planning",
                "MyData.MyWork"));
            actionItems.Add(new InstallXPOAssemblyTablesProgressItem(DbConnection, "Fleet Management",
                "MyData.FleetAndPlantManagement"));
            actionItems.Add(new InstallXPOAssemblyTablesProgressItem(DbConnection, "Booking Management",
                "MyData.BookingManagement"));
            actionItems.Add(new InstallXPOAssemblyTablesProgressItem(DbConnection, "Sustainability",
                "MyData.SustainabilityModule"));

            actionItems.Add(new NotificationProgressItem(String.Format("Checking SMP GIS Tables...."), false));

            actionItems.Add(new InstallSmpGisTableProgressItem(DbConnection, "Work Item GIS Table",
                SMPGISTYPE.WorkItem));
            actionItems.Add(new InstallSmpGisTableProgressItem(DbConnection, "Inspection GIS Table",
                SMPGISTYPE.Inspection));
            actionItems.Add(new InstallSmpGisTableProgressItem(DbConnection, "Customer request GIS Table",
                SMPGISTYPE.CustomerRequest));

            // Patch indexes start at 1 and script indexes at 0, and the two public counters record
            // where each stopped.
            int countPatchIndex = 1;
            int scriptIndex = 0;
            // A blank database gets the full script set before the steps below, which read and write
            // the tables the scripts make (valuation periods, variable manager, weightings, scaling).
            if (isDatabaseCreated && IsBlankMyDataDatabase())
            {
                // The scripts and ScriptNames are read as parallel lists and matched by position,
                // so the i-th name labels the i-th script; ScriptNames needs at least as many
                // entries as there are scripts.
                List<String> dbScriptList = dbScriptServices.GetDBScripts().ToList();
                var scriptFileNames = dbScriptServices.ScriptNames;

                actionItems.Add(new NotificationProgressItem(String.Format("Installing Database scripts...."), false));
                for (int i = 0; i < dbScriptList.Count; i++)
                {
                    string sqlQuery = dbScriptList[i];
                    string fileName = scriptFileNames[i];
                    actionItems.Add(new InstallDBScriptsProgressItem(scriptIndex, fileName, sqlQuery, DbConnection, DatabaseService));
                    scriptIndex++;
                }
            }

            actionItems.Add(new InsertSpatialReferenceProgressItem(DbConnection, assetRegisterService,
             "Insert spatial reference data"));

            // DateTime.MinValue means no start date was given, and then no valuation settings item
            // is queued.
            if (valuationStartDate != DateTime.MinValue)
            {
                actionItems.Add(new SetValuationSettingsProgressItem(DbConnection, valuationStartDate,
                    selectedFinancialRangeOption));

            }
            actionItems.Add(new RefreshVariableManagerProgressItem(DbConnection,
                 variableManagerService, "Load variable manager"));

            // The rule update items use the shared WeightingManager and ScalingRulesManager
            // instances together with the asset register built above.
            actionItems.Add(new UpdateWeightingRulesProgressItem(
                WeightingManager.Instance, assetRegisterService));

            actionItems.Add(new UpdateScalingRulesProgressItem(
                ScalingRulesManager.Manager, assetRegisterService));


            //Install Database scripts and Install patches
            if (isDatabaseCreated)
            {
                // Requires the database to have opened. The blank check below repeats the query,
                // because the item list so far has not been run yet.
                RequiredPatches requiredPatches = new RequiredPatches(assetRegisterService,
                    DatabaseService);

                // A blank database (its scripts queued above) gets the admin password and every
                // required patch marked as installed (true). An existing database gets the patches
                // run with the flag false instead.
                if (IsBlankMyDataDatabase())
                {
                    //Set Default Admin Password
                    //we need to get encrypted password using DatabaseService
                    actionItems.Add(new SetAdminUserProgressItem(DatabaseService, adminPassword));

                    //insert the patches manually for the default installation
                    actionItems.Add(new NotificationProgressItem(String.Format("Checking Patches...."), false));
                    foreach (IPatch patch in requiredPatches.Patches)
                    {
                        // On a blank database every required patch is queued with the flag true,
                        // after the scripts queued above. The GUID passed is the same one
                        // CheckPrerequisitePatches checks first.
                        actionItems.Add(new
                            MarkInstalledDbScriptPatch_RunPatch(requiredPatches.Patches, countPatchIndex, patch, DbConnection, true, "080B50BB-9BAB-40F0-8D72-F09268272108"));
                        countPatchIndex++;
                    }
                }
                else
                {
                    actionItems.Add(new NotificationProgressItem(String.Format("Checking Patches...."), false));
                    foreach (IPatch patch in requiredPatches.Patches)
                    {
                        // For an existing database the same patches are queued with the flag
                        // false. Indexes keep counting from 1 in both branches.
                        actionItems.Add(new
                            MarkInstalledDbScriptPatch_RunPatch(requiredPatches.Patches, countPatchIndex, patch, DbConnection, false, "080B50BB-9BAB-40F0-8D72-F09268272108"));
                        countPatchIndex++;
                    }
                }

                // Both counters are assigned only inside this branch; when the database could not
                // be opened they keep their earlier values.
                MyDataPatchCount = countPatchIndex;
                MyDataReportPatchCount = scriptIndex;
            }

            // Queued last, so the weighting and scaling update items run before redundant rules
            // are deleted.
            actionItems.Add(new DeleteRedundantWeightingRulesProgressItem(WeightingManager.Instance, assetRegisterService));
            actionItems.Add(new DeleteRedundantScalingRulesProgressItem(ScalingRulesManager.Manager, assetRegisterService));
        }

        #endregion

        #region MyData Install Report DB Methods

        /// <summary>
        /// Queues the report database install. It should follow InstallAssetRegister, because its
        /// patch and script indexes start from the counters that call leaves. The SSAS connection
        /// test is always queued, and everything else only when SSAS is enabled in the preference.
        /// </summary>
        public void InstallReportDatabase(IDBScriptServices dbScriptServices,
            List<IProgressActionItem> actionItems)
        {
            actionItems.Add(new NotificationProgressItem(String.Format("Checking SSAS Database"),
                       false));
            //Check SSAS Connection is Successful 
            actionItems.Add(new ConnectionProgressItem("Test SSAS Connection", _reportDbConnection, true,
                _preference.IsSSASEnabled));
            if (_preference.IsSSASEnabled)
            {

                //Read system xmls
                var dbXmlList = _xmlResourceService.GetSystemDocuments(XmlType.ReportDatabase).ToList();

                // Unlike the main system tables, these items are not sorted and keep the resource
                // order. The query is evaluated when AddRange enumerates it.
                var systemTableInstaller = dbXmlList.Select(dbXml => new
                {
                    dbXml = dbXml,
                    dataMetadata = BuildSystemMetadata(dbXml)
                })
                    .Select(a =>
                        new InstallSystemDBProgressItem(a.dbXml, a.dataMetadata.TableName, _reportDbConnection,
                            _preference.SSASConnectionMethod));
                actionItems.AddRange(systemTableInstaller);

                // Queues the creation of the ExecutedPatch table in the report database, where the
                // report patch records are kept.
                actionItems.Add(new InstallXPOAssemblyTablesProgressItem(
                    _reportDbConnection,
                    "ExecutedPatch ReportDB", typeof(ExecutedPatch)));

                // The queries below run against the report connection during this call, before any
                // queued item has run.
                bool isDatabaseCreated = IsDatabaseCreatedOrNot(_reportDbConnection);
                var countPatchIndex = MyDataPatchCount;

                //Re-install report tables

                List<String> dbScriptList = dbScriptServices.GetDBScripts().ToList();
                var scriptFileNames = dbScriptServices.ScriptNames;
                int scriptIndex = MyDataReportPatchCount;

                RequiredReportDBPatches requiredReportDBPatches = new RequiredReportDBPatches();

                if (isDatabaseCreated)
                {
                    // A new report database gets every report script and then every required
                    // report patch with the flag true. Script indexes continue from
                    // MyDataReportPatchCount and patch indexes from MyDataPatchCount.
                    if (IsNewReportDatabase())
                    {
                        actionItems.Add(new NotificationProgressItem(String.Format("Installing Report Database scripts...."), false));
                        for (int i = 0; i < dbScriptList.Count; i++)
                        {
                            string sqlQuery = dbScriptList[i];
                            string fileName = scriptFileNames[i];
                            actionItems.Add(new InstallDBScriptsProgressItem(scriptIndex, fileName, sqlQuery, _reportDbConnection, DatabaseService));
                            scriptIndex++;
                        }

                        actionItems.Add(new NotificationProgressItem(String.Format("Checking Required Report Database Patches...."), false));
                        foreach (IPatch patch in requiredReportDBPatches.Patches)
                        {
                            actionItems.Add(new
                                MarkInstalledDbScriptPatch_RunPatch(requiredReportDBPatches.Patches, countPatchIndex, patch, _reportDbConnection, true, "61673204-2520-48c4-9d03-5db2cd87d624"));
                            countPatchIndex++;
                        }

                    }
                    else
                    {
                        // An existing report database without the patch record checked by
                        // HasReportPatch0 gets only the scripts whose file name contains the given
                        // text. scriptIndex advances once for each match.
                        if (!HasReportPatch0())
                        {
                            actionItems.Add(new NotificationProgressItem(String.Format("Insert Patch0...."), false));
                            for (int i = 0; i < dbScriptList.Count; i++)
                            {
                                string sqlQuery = dbScriptList[i];
                                string fileName = scriptFileNames[i];
                                if (fileName.Contains("InsertDefaultReportDBPatch0"))
                                {
                                    actionItems.Add(new InstallDBScriptsProgressItem(scriptIndex, fileName, sqlQuery, _reportDbConnection, DatabaseService));
                                    scriptIndex++;

                                }
                            }

                        }

                        actionItems.Add(new NotificationProgressItem(String.Format("Checking Required Report Database Patches...."), false));
                        foreach (IPatch patch in requiredReportDBPatches.Patches)
                        {
                            actionItems.Add(new
                                MarkInstalledDbScriptPatch_RunPatch(requiredReportDBPatches.Patches, countPatchIndex, patch, _reportDbConnection, false, "61673204-2520-48c4-9d03-5db2cd87d624"));
                            countPatchIndex++;
                        }
                    }
                }

                // Cube installation and cleanup are queued only when at least one report system
                // XML document exists.
                if (dbXmlList.Count > 0)
                {
                    // The report service normally exists from LoadPreference; it is rebuilt from
                    // the preference only if it is null.
                    if (_reportDatabaseService == null)
                    {
                        _reportDatabaseService = new DatabaseServiceFactory(BuildReportDatabaseConnectionString()).DatabaseService;
                    }

                    //========CUBE INSTALLATION
                    actionItems.Add(new NotificationProgressItem(String.Format("Cube Installation"), false));
                    actionItems.Add(new CubeInstallationProgressItem(_preference.SSASServerName, _preference.SSASCatalog, _reportDatabaseService));

                    //========CLEANUP
                    actionItems.Add(new NotificationProgressItem(String.Format("Compacting data-base"), false));
                    // The SSAS service targets the configured server and catalog and the base
                    // cube, and the reporting service pairs it with the report database for the
                    // cleanup item.
                    var ssasService = new Components.Services.SSASReporting.SSASService
                    {
                        ServerName = _preference.SSASServerName,
                        Catalog = _preference.SSASCatalog,
                        CubeName = SSASServiceConstants.BASE_CUBE_NAME
                    };
                    IReportingService adrService = new ReportingService(_reportDatabaseService, ssasService);
                    actionItems.Add(
                                new CleanUpReportDatabaseProgressItem(new SSASReportsCleanup(adrService)));
                }
            }
            else
            {
                actionItems.Add(new NotificationProgressItem("Skipped (SSAS Option is disabled).",
                       false));
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Valid only when the main connection string has both a data source and an initial
        /// catalog. When SSAS is enabled, the report connection string must have both too. A
        /// failure is logged at Info level and returns false without throwing.
        /// </summary>
        public bool IsValidToTestConnection()
        {
            bool isValid;
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(DatabaseService.ConnectionString);

            if (String.IsNullOrEmpty(builder.DataSource) ||
                    String.IsNullOrEmpty(builder.InitialCatalog))
            {
                isValid = false;
            }
            else
            {
                isValid = true;
            }

            if (isValid && _preference.IsSSASEnabled)
            {
                builder = new SqlConnectionStringBuilder(_reportDatabaseService.ConnectionString);

                if (String.IsNullOrEmpty(builder.DataSource) ||
                    String.IsNullOrEmpty(builder.InitialCatalog))
                {
                    isValid = false;
                }
            }

            if (!isValid)
            {
                Logger.Info("One or more Connection Parameters are missing. Please specify all connection parameters in configuration file before proceeding");
            }

            return isValid;
        }

        /// <summary>
        /// Builds a SQL Server connection string from the OLAP_DS settings of the preference, and
        /// returns null when no preference is loaded.
        /// </summary>
        private string BuildReportDatabaseConnectionString()
        {
            if (_preference == null && _preference != null)
            {
                _preference = new PreferenceInstall(_preference.GlobalConfigPath);
            }

            if (_preference != null)
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder()
                {
                    DataSource = _preference.OLAP_DS_ServerName,
                    InitialCatalog = _preference.OLAP_DS_Catalog,
                    IntegratedSecurity = _preference.OLAP_DS_Security
                };

                // A user name and password are added only when integrated security is off.
                if (!builder.IntegratedSecurity)
                {
                    builder.UserID = _preference.OLAP_DS_UserName;
                    builder.Password = _preference.OLAP_DS_UserPassword;
                }
                return builder.ConnectionString;
            }

            return null;
        }

        /// <summary>
        /// Returns false when opening the connection throws for any reason, and true when it opens.
        /// A null connection gives true because no open is attempted. The finally block closes a
        /// non-null connection on every path.
        /// </summary>
        private bool IsDatabaseCreatedOrNot(DbConnection connection)
        {
            try
            {
                if (connection != null)
                {
                    connection.Open();
                }
            }
            catch (Exception)
            {
                //Database doesnt exist
                return false;
            }
            finally
            {
                if (connection != null)
                {
                    connection.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Looks up a single ExecutedPatch record by key in the report database through an XPO unit
        /// of work on the report connection. It returns true only when that record is found, and
        /// the unit of work is disposed afterwards.
        /// </summary>
        private bool HasReportPatch0()
        {

            bool result = false;
            using (var uow = new UnitOfWork())
            {
                uow.Connection = _reportDbConnection;
                XPCollection<ExecutedPatch> lookupCollection =
                    new XPCollection<ExecutedPatch>
                        (uow);
                if (lookupCollection.Lookup(new Guid("61673204-2520-48c4-9d03-5db2cd87d624")) != null)
                {
                    result = true;
                }

            }

            return result;
        }


        /// <summary>
        /// Treats the report database as new when both AFRData and Reports hold no rows and the
        /// patch record checked by HasReportPatch0 is missing. The table query must count more than
        /// one match before the two tables are counted; otherwise both counts stay 0.
        /// </summary>
        private bool IsNewReportDatabase()
        {
            int countData = 0;
            int countReport = 0;

            if (_reportDbConnection.State != ConnectionState.Open)
            {
                _reportDbConnection.Open();
            }

            if (_reportDbConnection.State == ConnectionState.Open)
            {
                using (DbCommand rolesCommand = _reportDbConnection.CreateCommand())
                {
                    rolesCommand.CommandText =
                        "SELECT count(*) FROM information_schema.tables where TABLE_CATALOG = @catalog " +
                        "AND TABLE_NAME=@dataTableName OR TABLE_NAME=@reportTableName";
                    AddParameter(rolesCommand, "@catalog", _reportDbConnection.Database);
                    AddParameter(rolesCommand, "@dataTableName", "AFRData");
                    AddParameter(rolesCommand, "@reportTableName", "Reports");


                    int roleTableExists = (int)rolesCommand.ExecuteScalar();
                    //IS this new table empty?
                    if (roleTableExists > 1)
                    {
                        rolesCommand.CommandText = String.Format("SELECT COUNT(*) FROM AFRData");
                        countData = (int)rolesCommand.ExecuteScalar();
                        rolesCommand.CommandText = String.Format("SELECT COUNT(*) FROM Reports");
                        countReport = (int)rolesCommand.ExecuteScalar();

                    }
                    else
                    {
                        countData = 0;
                        countReport = 0;
                    }
                }
            }

            // Called while the report connection may still be open, before the close below.
            bool hasReportPatch = HasReportPatch0();

            if (_reportDbConnection != null)
            {
                if (_reportDbConnection.State != ConnectionState.Closed)
                {
                    _reportDbConnection.Close();
                }
            }

            return countData == 0 && countReport == 0 && !hasReportPatch;
        }

        /// <summary>
        /// A null value is stored as DBNull.Value, so it reaches the database as SQL NULL.
        /// </summary>
        private static void AddParameter(DbCommand command, string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Parses one system XML document in normal mode into a new DataMetadata through a read
        /// action, and returns the filled metadata. It throws ArgumentException on a null document.
        /// </summary>
        private IDataMetadata BuildSystemMetadata(XmlDocument dbXml)
        {
            if (dbXml == null)
            {
                throw new ArgumentException("DB XML are not specified.");
            }
            DataMetadata metadata = new DataMetadata();
            DBMetaDataReadAction action = new DBMetaDataReadAction(metadata);
            AssetDatabaseParser.ParseXML(action, dbXml, AssetDBParseMode.ASSET_DB_PARSE_MODE_NORMAL);

            return metadata;
        }

        /// <summary>
        /// Collects the IDs of executed patches, leaving out one fixed GUID, that appear in neither
        /// the main nor the report required patch lists. It throws only when such IDs exist and one
        /// other fixed GUID is among the executed patches. For example, executed A, B, X with
        /// required A, B leaves X. The unknown IDs are logged before the exception is thrown.
        /// </summary>
        public void CheckCountofPatches()
        {
            using (var unitOfWork = new UnitOfWork())
            {
                unitOfWork.Connection = DbConnection;

                var executedPatches =
                    new XPCollection<ExecutedPatch>(unitOfWork)
                        .Where(a => a.ID != new Guid("4259203d-d381-4f5e-b208-ee707a260ef9")).ToArray();
                // Null arguments are passed because only the patch list is read here.
                var myDataRequiredPatches = new RequiredPatches(null, null).Patches.ToArray();
                var reportDataRequiredPatches = new RequiredReportDBPatches().Patches.ToArray();

                Guid[] diff =
                                executedPatches.Select(a => a.ID).Except(myDataRequiredPatches.Select(a => a.ID)).Except(reportDataRequiredPatches.Select(a => a.ID)).ToArray();
                //Check Executed pathes count
                if (diff.Any() && !executedPatches.All(a => a.ID != new Guid("{5BAF1DD1-62EC-4C1D-A240-4FED386E386B}")))
                {
                    StringBuilder builder = new StringBuilder();

                    foreach (Guid guid in diff)
                        builder.AppendLine(guid.ToString());

                    Logger.ErrorFormat(
                               @" Schema error codes:
                                   {0}", builder);

                    throw new Exception(
                        "myData has detected a schema mismatch and cannot continue, please contact your System administrator");
                }
            }
        }

        /// <summary>
        /// Checks three patch records in a fixed order and throws on the first one that is missing,
        /// each with its own message. When all three exist it returns true, so the method never
        /// returns false.
        /// </summary>
        private bool CheckPrerequisitePatches()
        {
            using (var uow = new UnitOfWork())
            {
                uow.Connection = DbConnection;
                XPCollection<ExecutedPatch> lookupCollection =
                    new XPCollection<ExecutedPatch>
                        (uow);
                if (lookupCollection.Lookup(new Guid("080B50BB-9BAB-40F0-8D72-F09268272108")) == null)
                {
                    throw new Exception("myData must be upgraded to 1.5.10/1.5.11 before continuing, please contact your System administrator");

                }
                else if (lookupCollection.Lookup(new Guid("f268cc7b-ccf3-4d85-a62a-feafb161aec1")) == null)
                {

                    throw new Exception("myData must be upgraded to 1.7.3 before continuing, please contact your System administrator");
                }
                else if (lookupCollection.Lookup(new Guid("BABF4D98-6093-4F9E-B740-5E81CA848D76")) == null)
                {
                    throw new Exception("myData must be upgraded to 1.9.3 before continuing, please contact your System administrator");
                }
                return true;

            }
        }
        #endregion

    }
}
