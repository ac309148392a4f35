/*
 * Finds, once at construction, the instance entry whose Url matches the application's virtual
 * path, ignoring case under the current culture. It then exposes that entry's physical directory.
 * The setter can replace the entry afterwards.
 */
using System;
using System.Linq;

namespace myDataWebService.Configuration
{
    public class ConfigurationPathHelper
    {
        private IInstance _configuration;

        public ConfigurationPathHelper(string applicationVirtualPath) 
        {
           _configuration = GetInstanceConfiguration(applicationVirtualPath);
        }

        /// <summary>
        /// An empty or null path returns null without reading the configuration file; otherwise
        /// Load throws if the file is missing, and FirstOrDefault gives the first match on
        /// duplicate URLs or null when none match.
        /// </summary>
        private IInstance GetInstanceConfiguration(string applicationVirtualPath)
        {
            if (!string.IsNullOrEmpty(applicationVirtualPath))
            {
                var instanceConfig = InstanceConfiguration.Load();
                return instanceConfig.Instance.FirstOrDefault(instanceItem => instanceItem.InstanceURL.Equals(applicationVirtualPath, StringComparison.CurrentCultureIgnoreCase));
            }
            return null;
        }

        public IInstance CurrentConfiguration
        {
            get { return _configuration ?? null; }
            set { _configuration = value; }
        }

        public string ApplicationPhysicalPath
        {
            get
            {
                // With no matching entry this is an empty string, not null, so callers get a
                // usable string either way.
                return _configuration != null ? _configuration.InstancePhysicalDirectoryPath : String.Empty;
            }
        }
    }
}
