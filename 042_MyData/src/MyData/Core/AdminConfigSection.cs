/*
 * Exposes one configuration property, the default shared directory path, which falls back to
 * MDUtilities.DefaultMDPSharedDirPath when the configured value is null or empty.
 */
using System.Configuration;

namespace MyData.Core
{
    public class AdminConfigSection : ConfigurationSection
    {
        [ConfigurationProperty("DefaultSharedDirectoryPath", DefaultValue = null)]
        public string DefaultSharedDirectoryPath
        {
            get
            {
                var value = (string) base["DefaultSharedDirectoryPath"];
                // An empty attribute therefore gives the same path as an absent one.
                return (string.IsNullOrEmpty(value) == true ? MyData.Util.MDUtilities.DefaultMDPSharedDirPath : value);
            }
            set
            {
                base["DefaultSharedDirectoryPath"] = value;
            }
        }
    }
}
