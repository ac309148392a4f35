using System;
using System.Configuration;
using Cysalix.Data.Database;
using MyData.Core.Preferences;
using MyData.Data;

namespace MyData.Core
{
    /// <summary>
    /// Database connection settings; the connection string is stored encrypted and exposed in clear
    /// text.
    /// </summary>
    public class DatabaseConfigSection : ConfigurationSection, IDatabaseConfigSection
    {
        /// <summary>
        /// With no attribute, the connection method is MsSqlServer.
        /// </summary>
        [ConfigurationProperty("ConnectionMethod", DefaultValue = ConnectionMethod.MsSqlServer)]
        public ConnectionMethod ConnectionMethod
        {
            get
            {
                return ((ConnectionMethod)(this["ConnectionMethod"]));
            }
            set
            {
                this["ConnectionMethod"] = value;
            }
        }

        // Remark:
        // Decrypt and encrypt is called here to avoid code injection into encrypted 
        // connection string to be decrypted
        [ConfigurationProperty("ConnectionString", DefaultValue = "")]
        public String ConnectionString
        {
            // Reading decrypts on every call, so the stored attribute always holds the cipher
            // text.
            get
            {
                String attributeValue = (String)(this["ConnectionString"]);

                // Decrypt the value
                String attributeValueDecrypted = Preference.Decrypt(attributeValue);

                return attributeValueDecrypted;
            }
            // Writing encrypts first; assigning to this["ConnectionString"] directly would store
            // clear text that the getter then tries to decrypt.
            set
            {
                // Encrypt this value
                String attributeValueEncrypted = Preference.Encrypt(value);

                this["ConnectionString"] = attributeValueEncrypted;
            }
        }
    }
}
