/*
 * Exposes an OLAP data-source block of the application configuration as typed properties, each
 * reading and writing its attribute through the ConfigurationSection indexer. Boolean values are
 * parsed from the stored value's text, and the connection method is cast back to its enum. The
 * user name and password are stored only in the form produced by Preference.Encrypt, and
 * Preference.Decrypt is applied on each read.
 */
using System.Configuration;
using MyData.Core.Preferences;
using Cysalix.Data.Database;

namespace MyData.Core 
{
    
    public class OLAP_DS_ConfigSection : ConfigurationSection
    {
        [ConfigurationProperty("UseSSASReporting", DefaultValue = false)]
        public bool UseSSASReporting
        {
            get
            {
                // Compares the stored value's text with "true", ignoring case. A stored boolean
                // true, whose ToString gives "True", yields true, and any other text yields false.
                return base["UseSSASReporting"].ToString().Equals("true", System.StringComparison.CurrentCultureIgnoreCase);
            }
            set
            {
                base["UseSSASReporting"] = value; 
            }
        }

        [ConfigurationProperty("ConnectionMethod", DefaultValue = ConnectionMethod.MsSqlServer)]
        public ConnectionMethod OLAP_DS_ConnectionMethod
        {
            get
            {
                // Direct cast, so the stored value must already be a ConnectionMethod; when the
                // attribute is absent the default MsSqlServer is used.
                return (ConnectionMethod)base["ConnectionMethod"];
            }
            set
            {
                base["ConnectionMethod"] = value;
            }
        }

        [ConfigurationProperty("ServerName", DefaultValue = "")]
        public string OLAP_DS_ServerName
        {
            get
            {
                return base["ServerName"].ToString();
            }
            set
            {
                base["ServerName"] = value;
            }
        }


        [ConfigurationProperty("Catalog", DefaultValue = "")]
        public string OLAP_DS_Catalog
        {
            get
            {
                return base["Catalog"].ToString();
            }
            set
            {
                base["Catalog"] = value;
            }
        }

        [ConfigurationProperty("IntegratedSecurity", DefaultValue = true)]
        public bool OLAP_DS_IntegratedSecurity
        {
            get
            {
                return base["IntegratedSecurity"].ToString().Equals("true", System.StringComparison.CurrentCultureIgnoreCase);
            }
            set
            {
                base["IntegratedSecurity"] = value;
            }
        }

        [ConfigurationProperty("UserName", DefaultValue = "")]
        public string OLAP_DS_UserName
        {
            get
            {
                // The attribute holds the encrypted form. Callers only see the result of
                // Preference.Decrypt, and setting a value stores Preference.Encrypt of it.
                string cipher =(string)base["UserName"];
                string plaintext = Preference.Decrypt(cipher);
                return plaintext;
            }
            set
            {
                string plaintext = value;
                string cipher = Preference.Encrypt(plaintext);
                base["UserName"] = cipher;
            }
        }

        [ConfigurationProperty("Password", DefaultValue = "")]
        public string OLAP_DS_UserPassword
        {
            get
            {
                // Same encrypt-on-write and decrypt-on-read handling as the user name.
                string cipher = (string)base["Password"];
                string plaintext = Preference.Decrypt(cipher);
                return plaintext;
            }
            set
            {
                string plaintext = value;
                string cipher = Preference.Encrypt(plaintext);
                base["Password"] = cipher;
            }
        }
    }
}
