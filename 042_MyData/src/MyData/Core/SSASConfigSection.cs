using System.Configuration;
using Cysalix.Data.Database;

namespace MyData.Core
{
    /// <summary>
    /// The Analysis Services cube settings (section "OLAPCubeConfiguration" of the global
    /// configuration): whether SSAS reporting is used, and the server and catalog of the cube.
    /// </summary>
    public class SSASConfigSection : ConfigurationSection
    {
        [ConfigurationProperty("UseSSASReporting", DefaultValue = false)]
        public bool UseSSASReporting
        {
            get { return (bool)base["UseSSASReporting"]; }
            set { base["UseSSASReporting"] = value; }
        }

        [ConfigurationProperty("ConnectionMethod", DefaultValue = ConnectionMethod.MsSqlServer)]
        public ConnectionMethod SSASConnectionMethod
        {
            get { return (ConnectionMethod)base["ConnectionMethod"]; }
            set { base["ConnectionMethod"] = value; }
        }

        [ConfigurationProperty("ServerName", DefaultValue = "")]
        public string SSASServerName
        {
            get { return (string)base["ServerName"]; }
            set { base["ServerName"] = value; }
        }

        [ConfigurationProperty("Catalog", DefaultValue = "")]
        public string SSASCatalog
        {
            get { return (string)base["Catalog"]; }
            set { base["Catalog"] = value; }
        }
    }
}
