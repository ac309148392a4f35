/*
 * Resolves the current service instance and loads its settings at construction. The constructor
 * takes the instance from ConfigurationPathHelper, validates it, loads the configuration from the
 * instance's base folder, and then builds a preference user from the path stored in that
 * configuration. The connection string and shared directory are read through that preference user
 * on every access. The validation must run first, because CurrentInstanceBasePath dereferences the
 * instance's directory and ID.
 */
using System;
using System.IO;
using Cysalix.Data.Database;
using myDataWebService.Configuration;
using MyData.Components.Preferences;

namespace myDataWebService.Services
{
    class ConfigurationService : IConfigurationService
    {
        private readonly Configuration.Configuration _config;        
        private readonly IInstance _currentConfiguration;
        private readonly IPreference _preferenceUser;

        /// <summary>
        /// Provider invariant name for System.Data.SqlClient, exposed for code that opens database
        /// connections.
        /// </summary>
        public static readonly string DBProvider = "System.Data.SqlClient";

        public ConfigurationService(ConfigurationPathHelper configurationPathHelper, GlobalConfigFactory globalConfigFactory)
        {
            _currentConfiguration = configurationPathHelper.CurrentConfiguration;
            ValidateConfigurationMembers(_currentConfiguration);
            _config = Configuration.Configuration.Load(CurrentInstanceBasePath);
            _preferenceUser = globalConfigFactory.CreatePreferenceUser(_config.ConfigFilePath);
        }

        /// <summary>
        /// Throws on the first rule that fails: a null instance, a missing physical directory, a
        /// missing instance ID, or no configuration file at the instance-specific path. It only
        /// ever returns true, so callers rely on the exceptions rather than the result.
        /// </summary>
        private bool ValidateConfigurationMembers(IInstance instance)
        {

            if (instance == null)
            {
                throw new Exception("Configuration can not be null.");
            }
            if (string.IsNullOrEmpty(instance.InstancePhysicalDirectoryPath))
            {
                throw new Exception(
                    string.Format("Instance: {0} is not mapped properly. Please contact your administrator.",
                                  instance.InstanceURL));
            }
            if (string.IsNullOrEmpty(instance.InstanceID))
            {
                throw new Exception(
                    string.Format("Instance ID doesn't exists for Instance: {0}. Please contact your administrator.",
                                  instance.InstanceURL));
            }
            // The file check calls GetInstanceSpecificPath with true, while
            // CurrentInstanceBasePath calls it with false; these two calls yield the file that is
            // checked and the folder that is later loaded from.
            if ((!string.IsNullOrEmpty(instance.InstancePhysicalDirectoryPath)) && (
                !File.Exists(Path.Combine(instance.InstancePhysicalDirectoryPath, Constants.GetInstanceSpecificPath(instance.InstanceID, true)))))
            {
                throw new FileNotFoundException(
                    string.Format(
                        "Configuration file does not exist for instance having virtual URL: {0}. You must created it first",
                        instance.InstanceURL));
            }
            return true;
        }

        public IInstance CurrentInstanceConfiguration
        {
            get
            {
                return _currentConfiguration ?? null;
            }
        }

        public string CurrentInstanceBasePath
        {
            get
            {
                // Returns a folder path; Configuration.Load appends the configuration file name to
                // it when the name is absent.
                return Path.Combine(_currentConfiguration.InstancePhysicalDirectoryPath,
                                    Constants.GetInstanceSpecificPath(_currentConfiguration.InstanceID, false));
            }
        }

        public Configuration.Configuration Config { get { return _config; } }

    	public string ConnectionString { get { return _preferenceUser.ConnectionString; } }
        public string ShareDirectory { get { return _preferenceUser.SharedDirectoryPath; } }
    }
}
