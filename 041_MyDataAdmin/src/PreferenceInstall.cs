/*
 * Preferences backed by one configuration file whose path is fixed at construction and opened as a
 * mapped exe configuration. Load reads five named sections and creates and registers an empty
 * section for each one that is missing, so every property can dereference its section. Properties
 * only read and write those in-memory sections. Save writes the whole configuration back to the
 * file. If that fails, Save writes a copy into the temp folder and copies it to the original path.
 * Mode is reported as INSTALL_MODE, and the shared-directory and path setters keep nothing.
 */
using System;
using System.Configuration;
using System.IO;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.Preferences;
using MyData.Core;
using MyData.Core.Preferences;


namespace MyData.Admin
{
    class PreferenceInstall : Preference
    {
        /// <summary>
        /// Used to write log info.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PreferenceInstall));

        /// <summary>
        /// Global configuration file.
        /// </summary>
        private Configuration globalConfig;

        /// <summary>
        /// Global configuration file path.
        /// </summary>
        private readonly string globalConfigPath;

        /// <summary>
        /// Database parameters.
        /// </summary>
        private DatabaseConfigSection databaseConfigSection;

        /// <summary>
        /// Council information.
        /// </summary>
        private CouncilConfigSection councilConfigSection;

        /// <summary>
        /// Shared directory configuration information.
        /// </summary>
        private AdminConfigSection adminConfigSection;

        /// <summary>
        /// These two sections back the SSAS cube and OLAP data-source properties. Each has its own
        /// UseSSASReporting flag, and IsSSASEnabled combines the two.
        /// </summary>
        private SSASConfigSection _ssasConfigSection;
        private OLAP_DS_ConfigSection _olapDsConfigSection;

        /// <summary>
        /// Load runs here so that every section field is set before any property is read. Because
        /// the GlobalConfigPath setter does nothing, this path never changes afterward.
        /// </summary>
        public PreferenceInstall(string path)
        {
            globalConfigPath = path;
            Load();
        }

        #region Public methods

        /// <summary>
        /// Load config from a specific file.
        /// </summary>
        public sealed override void Load()
        {
            var configFileMap = new ExeConfigurationFileMap { ExeConfigFilename = globalConfigPath };
            globalConfig = ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);

            // create new config if doesn't exist
            databaseConfigSection = (DatabaseConfigSection)globalConfig.Sections["Database"];
            // Sections are found by these exact names. A missing one is replaced by a
            // default-valued section registered under the same name, which reaches disk only on
            // Save. A section present under the name but of another type makes the cast throw.
            if (databaseConfigSection == null)
            {
                databaseConfigSection = new DatabaseConfigSection();
                globalConfig.Sections.Add("Database", databaseConfigSection);
            }

            // The same pattern repeats for the remaining sections, so after Load none of the five
            // section fields is null.
            _olapDsConfigSection = (OLAP_DS_ConfigSection)globalConfig.Sections["OLAPDSDatabase"];
            if (_olapDsConfigSection == null)
            {
                _olapDsConfigSection = new OLAP_DS_ConfigSection();
                globalConfig.Sections.Add("OLAPDSDatabase", _olapDsConfigSection);
            }

            _ssasConfigSection = (SSASConfigSection)globalConfig.Sections["OLAPCubeConfiguration"];
            if (_ssasConfigSection == null)
            {
                _ssasConfigSection = new SSASConfigSection();
                globalConfig.Sections.Add("OLAPCubeConfiguration", _ssasConfigSection);
            }

            // create new config if doesn't exist
            councilConfigSection = (CouncilConfigSection)globalConfig.Sections["Council"];
            if (councilConfigSection == null)
            {
                councilConfigSection = new CouncilConfigSection();
                globalConfig.Sections.Add("Council", councilConfigSection);
            }

            // create new config if doesn't exist
            adminConfigSection = (AdminConfigSection)globalConfig.Sections["Admin"];
            if (adminConfigSection == null)
            {
                adminConfigSection = new AdminConfigSection();
                globalConfig.Sections.Add("Admin", adminConfigSection);
            }
        }

        /// <summary>
        /// Save preference.
        /// </summary>
        public override void Save()
        {
            try
            {
                // Full mode writes every property of every section, including defaults, so
                // sections created during Load are written out as well.
                globalConfig.Save(ConfigurationSaveMode.Full);
            }
            catch (Exception ex)
            {
                // The first failure is logged only at debug level before the fallback is tried.
                Logger.DebugFormat(@"Saving of configuration file has failed on {0} 
                                   , please check the file/folder permisions of your save destination: {1}",
                        globalConfig.FilePath, ex);

                // Taken before SaveAs, so both the copy destination and the error log refer to the
                // original file.
                var configPath = globalConfig.FilePath;
                try
                {
                    // Path.GetTempPath ends with a directory separator, so plain concatenation
                    // works. For example, D:\App\Global.config is saved as %TEMP%\Global.config.
                    var tempConfigPath = string.Format(@"{0}{1}", Path.GetTempPath(), Path.GetFileName(globalConfig.FilePath));

                    globalConfig.SaveAs(tempConfigPath, ConfigurationSaveMode.Full);
                    File.Copy(tempConfigPath, configPath);
                }
                catch (Exception ex2)
                {
                    Logger.ErrorFormat(@"Saving of configuration file has failed on {0} 
                                   , please check the file/folder permisions of your save destination: {1} :: {2}",
                        configPath, ex, ex2);
                    // A bare throw rethrows ex2, the fallback's failure, keeping its stack trace,
                    // while the first exception reaches only the log. If the fallback succeeds,
                    // Save returns normally.
                    throw;
                }
            }
        }
        #endregion



        #region Public properties

        public override PreferenceMode PreferenceMode
        {
            // A constant, whatever the file contains.
            get { return PreferenceMode.INSTALL_MODE; }
        }

        #region Database preferences

        /// <summary>
        /// Gets/sets database connection method.
        /// </summary>
        /// <value>Database connection method.</value>
        /// <seealso cref="Cysalix.Data.Database.ConnectionMethod"/>
        public override ConnectionMethod ConnectionMethod
        {
            // Like the other properties, this changes only the in-memory section, and nothing
            // reaches the file until Save.
            get { return databaseConfigSection.ConnectionMethod; }
            set { databaseConfigSection.ConnectionMethod = value; }
        }

        /// <summary>
        /// Gets/sets database connection string.
        /// </summary>
        /// <value>Database connection string.</value>
        public override string ConnectionString
        {
            get { return databaseConfigSection.ConnectionString; }
            set { databaseConfigSection.ConnectionString = value; }
        }
        #endregion

        public override string GlobalConfigPath
        {
            get { return globalConfigPath; }
            // Assignments are ignored, so Load and Save keep using the path given to the
            // constructor.
            set { }
        }

        public override string SharedDirectoryPath
        {
            // No shared directory is stored here: the getter returns an empty string and the
            // setter discards its value. Only DefaultSharedDirectoryPath is kept in the Admin
            // section.
            get { return String.Empty; }
            set { }
        }

        public override string DefaultSharedDirectoryPath
        {
            get { return adminConfigSection.DefaultSharedDirectoryPath; }
            set
            {
                // The value must not be null, because Length is read directly. A length equal to
                // MAX_SHARED_DIR_PATH_LEN is accepted, while one more character throws and leaves
                // the stored path unchanged.
                if (value.Length > MAX_SHARED_DIR_PATH_LEN)
                {
                    throw new ArgumentException("Maximum shared directory path is 150 character.");
                }
                adminConfigSection.DefaultSharedDirectoryPath = value;
            }
        }

        #region Council preferences

        /// <summary>
        /// Gets/sets council name.
        /// </summary>
        /// <value>Council name.</value>
        public override string CouncilName
        {
            // Each council property maps onto one field of the Council section. For example,
            // CouncilWebsite maps to WebSite and SupportEMail also lives there.
            get { return councilConfigSection.Name; }
            set { councilConfigSection.Name = value; }
        }

        /// <summary>
        /// Gets/sets council postal address.
        /// </summary>
        /// <value>Council postal address.</value>
        public override string CouncilAddress
        {
            get { return councilConfigSection.Address; }
            set { councilConfigSection.Address = value; }
        }

        /// <summary>
        /// Gets/sets council logo path.
        /// </summary>
        /// <value>Council logo path.</value>
        public override string CouncilLogoPath
        {
            get { return councilConfigSection.LogoPath; }
            set { councilConfigSection.LogoPath = value; }
        }

        /// <summary>
        /// Gets/sets council telephone number.
        /// </summary>
        /// <value>Council telephone number.</value>
        public override string CouncilTelephone
        {
            get { return councilConfigSection.Telephone; }
            set { councilConfigSection.Telephone = value; }
        }

        /// <summary>
        /// Gets/sets council facsimile number.
        /// </summary>
        /// <value>Council facsimile number.</value>
        public override string CouncilFacsimile
        {
            get { return councilConfigSection.Facsimile; }
            set { councilConfigSection.Facsimile = value; }
        }

        /// <summary>
        /// Gets/sets council email address.
        /// </summary>
        /// <value>Council email address.</value>
        public override string CouncilEMail
        {
            get { return councilConfigSection.EMail; }
            set { councilConfigSection.EMail = value; }
        }

        /// <summary>Gets/sets council website.</summary>
        /// <value>Council website.</value>
        public override string CouncilWebsite
        {
            get { return councilConfigSection.WebSite; }
            set { councilConfigSection.WebSite = value; }
        }

        /// <summary>
        /// Gets/sets support contact e-mail address.
        /// </summary>
        /// <value>Support contact e-mail address.</value>
        public override string SupportEMail
        {
            get { return councilConfigSection.SupportEMail; }
            set { councilConfigSection.SupportEMail = value; }
        }
        #endregion

        public override bool IsSSASEnabled
        {
            // True only when both sections have the flag set. For example, a file with true in the
            // cube section and false in the data-source section reads as false. The setter writes
            // both flags, so after any assignment they agree.
            get { return _ssasConfigSection.UseSSASReporting && _olapDsConfigSection.UseSSASReporting; }
            set
            {
                _ssasConfigSection.UseSSASReporting = value;
                _olapDsConfigSection.UseSSASReporting = value;
            }
        }

        public override ConnectionMethod SSASConnectionMethod
        {
            // Cube server settings come from the OLAPCubeConfiguration section, while the OLAP_DS_
            // properties below come from the OLAPDSDatabase section.
            get { return _ssasConfigSection.SSASConnectionMethod; }
            set { _ssasConfigSection.SSASConnectionMethod = value; }
        }

        public override string SSASServerName
        {
            get { return _ssasConfigSection.SSASServerName; }
            set { _ssasConfigSection.SSASServerName = value; }
        }

        public override string SSASCatalog
        {
            get { return _ssasConfigSection.SSASCatalog; }
            set { _ssasConfigSection.SSASCatalog = value; }
        }

        public override ConnectionMethod OLAP_DS_ConnectionMethod
        {
            get { return _olapDsConfigSection.OLAP_DS_ConnectionMethod; }
            set { _olapDsConfigSection.OLAP_DS_ConnectionMethod = value; }
        }

        public override string OLAP_DS_ServerName
        {
            get { return _olapDsConfigSection.OLAP_DS_ServerName; }
            set { _olapDsConfigSection.OLAP_DS_ServerName = value; }
        }

        public override string OLAP_DS_Catalog
        {
            get { return _olapDsConfigSection.OLAP_DS_Catalog; }
            set { _olapDsConfigSection.OLAP_DS_Catalog = value; }
        }

        public override bool OLAP_DS_Security
        {
            // The public name OLAP_DS_Security maps to the section's OLAP_DS_IntegratedSecurity
            // flag.
            get { return _olapDsConfigSection.OLAP_DS_IntegratedSecurity; }
            set { _olapDsConfigSection.OLAP_DS_IntegratedSecurity = value; }
        }

        public override string OLAP_DS_UserName
        {
            // The user name and password pass to and from the section without change in this
            // class.
            get { return _olapDsConfigSection.OLAP_DS_UserName; }
            set { _olapDsConfigSection.OLAP_DS_UserName = value; }
        }

        public override string OLAP_DS_UserPassword
        {
            get { return _olapDsConfigSection.OLAP_DS_UserPassword; }
            set { _olapDsConfigSection.OLAP_DS_UserPassword = value; }
        }

        #endregion
    }
}
