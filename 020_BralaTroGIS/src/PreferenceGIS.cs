/*
 * Opens the configuration file at a given path as a mapped exe configuration and reads its
 * "Database" section as an IDatabaseConfigSection, which supplies the connection string. The
 * constructor loads at once, and Load can be called again to re-read the file. Encrypt and Decrypt
 * only delegate to EncryptionHelper.
 */
using System.Configuration;
using System.Data.SqlClient;
using Cysalix.Common.Encryption;
using MyData.Data;

namespace MyData.GIS
{
    public class PreferenceGIS
    {
        private Configuration globalConfig;
        private readonly string globalConfigPath;
        private IDatabaseConfigSection databaseConfigSection;

        internal static string Encrypt(string clearText)
        {
            return EncryptionHelper.Encrypt(clearText);
        }

        internal static string Decrypt(string cipherText)
        {
            return EncryptionHelper.Decrypt(cipherText);
        }

        public PreferenceGIS(string path)
        {
            globalConfigPath = path;
            Load();
        }

        public void Load()
        {
            ExeConfigurationFileMap globalDoc = new ExeConfigurationFileMap { ExeConfigFilename = globalConfigPath };
            globalConfig = ConfigurationManager.OpenMappedExeConfiguration(globalDoc, ConfigurationUserLevel.None);
            // A section of another type makes the cast throw InvalidCastException; an absent
            // section leaves the field null, and ConnectionString then throws.
            databaseConfigSection = (IDatabaseConfigSection)globalConfig.Sections["Database"];
        }

        public string ConnectionString
        {
            get
            {
                return databaseConfigSection.ConnectionString;                
            }
            set { }
        }
    }   
}
