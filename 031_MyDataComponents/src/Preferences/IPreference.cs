/*
 * Declares a preference store read and written through Load and Save. A read-only PreferenceMode
 * tells callers which mode applies, and None marks an empty store. The settings cover config and
 * shared directory paths, the main database connection, council contact details and a support
 * email. They also hold two separate analysis-server connections, SSAS and an OLAP data source,
 * each with its own ConnectionMethod, server name and catalog.
 */
using Cysalix.Data.Database;

namespace MyData.Components.Preferences
{
    public interface IPreference
    {
        void Load();
        void Save();

        PreferenceMode PreferenceMode { get; }

        string GlobalConfigPath { get; set; }
        string SharedDirectoryPath { get; set; }
        string DefaultSharedDirectoryPath { get; set; }

        ConnectionMethod ConnectionMethod { get; set; }
        string ConnectionString { get; set; }

        string CouncilName { get; set; }
        string CouncilAddress { get; set; }
        string CouncilLogoPath { get; set; }
        string CouncilTelephone { get; set; }
        string CouncilFacsimile { get; set; }
        string CouncilEMail { get; set; }
        string CouncilWebsite { get; set; }

        string SupportEMail { get; set; }
        /// <summary>
        /// IsSSASEnabled is a flag kept apart from the SSAS connection settings that follow it.
        /// </summary>
        bool IsSSASEnabled { get; set; }
        ConnectionMethod SSASConnectionMethod { get; set; }
        string SSASServerName { get; set; }
        string SSASCatalog { get; set; }
        
        //OLAP Data Source properties
        ConnectionMethod OLAP_DS_ConnectionMethod { get; set; }
        string OLAP_DS_ServerName { get; set; }
        string OLAP_DS_Catalog { get; set; }
        bool OLAP_DS_Security { get; set; }
        string OLAP_DS_UserName { get; set; }
        string OLAP_DS_UserPassword { get; set; }
    }

    public enum PreferenceMode
    {
        USER_MODE,
        ADMIN_MODE,
        INSTALL_MODE,

        /// <summary>
        /// No preferences are loaded (an empty preference store).
        /// </summary>
        None
    }
}
