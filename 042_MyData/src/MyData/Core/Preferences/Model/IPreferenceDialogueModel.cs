/*
 * Holds every setting the preferences dialogue edits. Each property is readable and writable
 * except PreferenceMode. The settings are the config and shared directory paths, and three
 * connection groups for the MyData database, SSAS and OLAP_DS, each with its own ConnectionMethod,
 * server and catalog. Council contact details and logo complete the set. LoadPreferences and
 * SavePreferenceData take no arguments and return nothing, so callers exchange values with them
 * only through these properties.
 */
using Cysalix.Data.Database;
using MyData.Components.Preferences;
using System.Drawing;

namespace MyData.Core.Preferences.Model
{
    public interface IPreferenceDialogueModel
    {
        /// <summary>
        /// The only member without a setter, so the mode is fixed by the implementation.
        /// </summary>
        PreferenceMode PreferenceMode { get; }

        string GlobalConfigPath { set; get; }

        string SharedDirectoryPath { set; get; }

        string DefaultSharedDirectoryPath { set; get; }

        ConnectionMethod ConnectionMethod { set; get; }

        string ConnectionString { set; get; }

        string MyData_ServerName { set; get; }

        string MyData_Catalog { set; get; }

        int MyData_Selected_DB_Option { set; get; }

        string MyData_Catalog_DBFileName { set; get; }

        int MyData_Security_Index { set; get; }

        string MyData_UserName { set; get; }

        string MyData_UserPassword { set; get; }

        string CouncilName { set; get; }

        string CouncilAddress { set; get; }

        string CouncilLogoPath { set; get; }

        Image CouncilLogoImage { set; get; }

        string CouncilTelephone { set; get; }

        string CouncilFacsimile { set; get; }

        string CouncilEMail { set; get; }

        string SupportEMail { set; get; }

        string CouncilWebsite { set; get; }

        bool IsSSASEnabled { set; get; }

        ConnectionMethod SSASConnectionMethod { set; get; }

        string SSASServerName { set; get; }

        string SSASCatalog { set; get; }

        ConnectionMethod OLAP_DS_ConnectionMethod { set; get; }

        string OLAP_DS_ServerName { set; get; }

        string OLAP_DS_Catalog { set; get; }

        /// <summary>
        /// OLAP_DS security is kept both as an int index and as the bool OLAP_DS_Security, while
        /// the MyData connection has only an index.
        /// </summary>
        int OLAP_DS_Security_Index { set; get; }

        bool OLAP_DS_Security { set; get; }

        string OLAP_DS_UserName { set; get; }

        string OLAP_DS_UserPassword { set; get; }

        void SavePreferenceData();

        void LoadPreferences();

        /// <summary>
        /// Takes a path and returns a string, next to the separate CouncilLogoPath and
        /// CouncilLogoImage properties.
        /// </summary>
        string SetCouncilLogo(string path);
    }
}
