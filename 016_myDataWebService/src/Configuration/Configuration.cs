/*
 * Reads and writes the service's configuration object as an XML file, with XmlHelper doing the
 * serialisation in both directions. Save and Load each accept either a folder or a full file path.
 * When the path does not already contain the configuration file name, that name is appended, so
 * callers can pass an instance folder. Save does nothing on a null or empty path, while Load
 * throws ArgumentException.
 */
using System;
using System.IO;
using Cysalix.Common.Xml;
using log4net;

namespace myDataWebService.Configuration
{
    [Serializable]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable = false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Configuration
    {
        internal Configuration()
        {
        }

        private static readonly ILog log = LogManager.GetLogger(typeof(Configuration));

        /// <summary>
        /// Stored in the XML with the rest of the object; ConfigurationService reads it after Load
        /// and passes it on to build the preference user.
        /// </summary>
        public string ConfigFilePath { get; set; }

        public void Save(string configurationFilePath)
        {
            if (string.IsNullOrEmpty(configurationFilePath))
            {
                return;
            }
            // This is a substring match that ignores case under the current culture, so any path
            // that already contains the file name anywhere is used unchanged, while a plain folder
            // path gets the name appended.
            if (configurationFilePath.IndexOf(Constants.CONFIG_FILE_NAME, StringComparison.CurrentCultureIgnoreCase) < 0)
            {
                configurationFilePath = Path.Combine(configurationFilePath, Constants.CONFIG_FILE_NAME);
            }
            log.DebugFormat("Saving to file {0}", configurationFilePath);
            XmlHelper.Serialise(this, configurationFilePath);
        }

        public static Configuration Load(string configurationFilePath)
        {
            if (string.IsNullOrEmpty(configurationFilePath))
            {
                throw new ArgumentException("Configuration path is empty", "configurationFilePath");
            }
            if (configurationFilePath.IndexOf(Constants.CONFIG_FILE_NAME, StringComparison.CurrentCultureIgnoreCase) < 0)
            {
                configurationFilePath = Path.Combine(configurationFilePath, Constants.CONFIG_FILE_NAME);
            }
            log.Debug(string.Format("Reading configuration information from: {0} file.", configurationFilePath));
            var configuration = XmlHelper.Deserialise<Configuration>(configurationFilePath);
            
            return configuration;
        }        
    }
}
