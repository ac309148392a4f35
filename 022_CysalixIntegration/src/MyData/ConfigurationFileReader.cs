using System;
using System.IO;
using System.Xml;
using Database = Cysalix.Data.Database;
using Cysalix.Common.Encryption;

namespace Cysalix.Integration.MyData
{
    /// <summary>
    /// A helper class to extract database connection string from a configuration file
    /// </summary>
    public sealed class ConfigurationFileReader
    {
        /// <summary>
        /// Open a configuration file and extract data from it
        /// </summary>
        /// <param name="filename">Path of the configuration file</param>
        /// <returns>Configuration information light container</returns>
        public static ConfigurationInfo ReadFile(string filename)
        {
            // A null or empty filename also fails here, since File.Exists returns false for it.
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("Unable to find configuration file", filename);
            }

            // Load Configuration File and Parse Configuration parameters
            XmlDocument doc = new XmlDocument();
            // With no resolver, DTD and external entity references in the file are not fetched
            // while loading.
            doc.XmlResolver = null;
            try
            {
                doc.Load(filename);
            }
            catch (XmlException exception)
            {
                // Only XML parse errors are wrapped here. I/O errors such as denied access
                // propagate unchanged.
                throw new XmlException("Unable to read configuration file", exception);
            }

            try
            {
                // A missing Database element or attribute makes the following lines throw, which
                // the catch below reports as a format error.
                XmlNode dbNode = doc.SelectSingleNode("/configuration/Database");
                XmlNode connectionMethodXmlNode = dbNode.SelectSingleNode("@ConnectionMethod");
                XmlNode connectionStringXmlNode = dbNode.SelectSingleNode("@ConnectionString");

                // Enum.Parse is case-sensitive here, so the attribute must match a member name
                // exactly. A numeric string is also accepted.
                Database.ConnectionMethod connectionMethod = (Database.ConnectionMethod)Enum.Parse(
                    typeof(Database.ConnectionMethod)
                    , connectionMethodXmlNode.InnerText);
                // The stored connection string must be encrypted. The decrypted text is what
                // ConfigurationInfo carries.
                string connectionString = EncryptionHelper.Decrypt(connectionStringXmlNode.InnerText);

                return new ConfigurationInfo(connectionMethod, connectionString);
            }
            catch (Exception exception)
            {
                throw new XmlException("Incorrect configuration file format", exception);
            }
        }

    }
}
