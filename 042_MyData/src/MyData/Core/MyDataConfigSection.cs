/*
 * Exposes a configuration section with two path attributes, both defaulting to an empty string,
 * and a splash-screen flag that defaults to true. Each property casts the base indexer value back
 * to its declared type.
 */
using System.Configuration;

namespace MyData.Core
{
    public class MyDataConfigSection : ConfigurationSection
    {
        [ConfigurationProperty("GlobalConfigPath", DefaultValue = "")]
        public string GlobalConfigPath
        {
            get
            {
                return ((string)(this["GlobalConfigPath"]));
            }
            set
            {
                this["GlobalConfigPath"] = value;
            }
        }

        [ConfigurationProperty("SharedDirectoryPath", DefaultValue = "")]
        public string SharedDirectoryPath
        {
            get
            {
                return ((string)(this["SharedDirectoryPath"]));
            }
            set
            {
                this["SharedDirectoryPath"] = value;
            }
        }

        [ConfigurationProperty("ShowSplash", DefaultValue = true)]
        public bool ShowSplash
        {
            get
            {
                // The unboxing cast does not fail for a missing attribute, because the declared
                // default of true is supplied instead.
                return (bool)this["ShowSplash"];
            }
            set
            {
                this["ShowSplash"] = value;
            }
        }
    }
}
