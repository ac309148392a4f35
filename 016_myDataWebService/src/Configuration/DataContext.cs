/*
 * Loads the configuration of one instance, found from a virtual directory path, and wraps it in a
 * bindable object. If the instance file is missing, a newly constructed Configuration is saved
 * there first. The constructor resolves the instance, builds the instance-specific file path and
 * makes sure the file exists. It then reads settings through ConfigurationService and copies the
 * connection string and share directory onto the wrapper. Save writes the wrapped configuration
 * back to that same path and reports failure as false instead of throwing.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Security.Principal;
using System.Security.Cryptography;

using log4net;
using myDataWebService.Engine;
using myDataWebService.Services;

namespace myDataWebService.Configuration {
    public class DataContext
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DataContext));

        /// <summary>
        /// Both fields are set once in the constructor, and the path is the only target Save ever
        /// writes to.
        /// </summary>
        private readonly IInstance currentConfigurationInstance;
	    private readonly string currentConfigurationBasePath;

        public DataContext(string virtualDirectoryPath)
        {
            var configuratoHelper = new ConfigurationPathHelper(virtualDirectoryPath);

            currentConfigurationInstance = configuratoHelper.CurrentConfiguration;
            // With no resolved instance the constructor throws, so no DataContext exists without
            // an instance.
            if (currentConfigurationInstance == null)
            {
                throw new ArgumentException("Instance not found.");
            }

            currentConfigurationBasePath = Path.Combine(currentConfigurationInstance.InstancePhysicalDirectoryPath, Constants.GetInstanceSpecificPath(currentConfigurationInstance.InstanceID, true));
            // The file is created before ConfigurationService is constructed, so a file exists at
            // this path by the time settings are read.
            if (!File.Exists(currentConfigurationBasePath))
            {
                createConfiguration(currentConfigurationBasePath);
            }

            ConfigurationService configurationService =
                new ConfigurationService(configuratoHelper, new GlobalConfigFactory());

            Data = new BindingObject(configurationService.Config);
            // ConnectionString and ShareDirectory live only on the wrapper, not in the wrapped
            // Configuration, so BindingObject.Save does not write them to the file.
            Data.ConnectionString = configurationService.ConnectionString;
            Data.ShareDirectory = configurationService.ShareDirectory;
        }

        static void createConfiguration(string configurationFileName) {
            log.Info(string.Format("Configuration not found at {0}.", configurationFileName));
            log.Info("Creating new configuration file.");

            var configuration = new myDataWebService.Configuration.Configuration();
            configuration.Save(configurationFileName);
        }

        public bool Save()
        {
            if (!string.IsNullOrEmpty(currentConfigurationBasePath))
            {
                try
                {
                    Data.Save(currentConfigurationBasePath);
                }
                catch (Exception ex) {
                    // The {1} placeholder is used twice and inserts two line breaks before the
                    // error text; the exception itself is logged and not rethrown.
                    log.Error(string.Format("Error occured while saving configuration information into {0} file. {1}{1}Error: {2}",
                        currentConfigurationBasePath,
                        Environment.NewLine,
                        ex.Message), ex);
                    return false;
                }
            }
            else
            {
                log.Error(string.Format("No file path specified to save configuration information."));
                return false;
            }
            return true;
        }

        public BindingObject Data
        {
            get;
            private set;
        }
		
		public class BindingObject : INotifyPropertyChanged {
            readonly Configuration configuration;
            string sharedirectory;
            string connectionstring;

            public BindingObject(Configuration configuration) {
                this.configuration = configuration;
            }

            public string ConfigFilePath {
                get {
                    return configuration.ConfigFilePath;
                }
                set {
                    configuration.ConfigFilePath = value;
                    // Only ConfigFilePath raises PropertyChanged; the ConnectionString and
                    // ShareDirectory setters change their fields without notifying.
                    firePropertyChanged("ConfigFilePath");
                }
            }

            public string ConnectionString {
                get {
                    return connectionstring;
                }
                set {
                    connectionstring = value;
                }
            }

            public string ShareDirectory {
                get {
                    return sharedirectory;
                }
                set {
                    sharedirectory = value;
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            void firePropertyChanged(string propertyName) {
                // With no subscribed handler the event is null, and the change is simply not
                // reported.
                if (PropertyChanged != null) {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            public void Save(string fileName) {
                configuration.Save(fileName);
            }
        }
    }
}
