#region Usings

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using Cysalix.Data.Database;
using Cysalix.Licence;
using Cysalix.Licence.Installer;
using MyData.Components.Services;

#endregion

namespace MyData.Admin
{
    /// <summary>
    /// Install license
    /// A license installer class which uses a .Net Sql Client.
    /// </summary>
    public class LicenseInstaller : ILicenceInstaller
    {
        #region Constructor & Deconstructor

        /// <summary>
        /// Initialises a new instance of a LicenseInstaller
        /// </summary>
        /// <param name="connection">Connection to execute the SQL on.</param>
        /// <param name="method">Database connection method, this must be SQL Server 2005 or above</param>
        /// <param name="variableManagerService"></param>
        public LicenseInstaller(
            DbConnection connection,
            ConnectionMethod method,
            IVariableManagerService variableManagerService)
        {
            // Same server check as TableInstaller: MsSqlServer is the only accepted method, and the
            // check runs before the null test on the connection.
            if (method != ConnectionMethod.MsSqlServer)
                throw new ArgumentException("Only SQL Server is supported.");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            _dbConnection = connection;

            // This command is created and configured but never stored or used.
            DbCommand dbCommand = _dbConnection.CreateCommand();
            dbCommand.CommandType = CommandType.Text;
            _variableManagerService = variableManagerService;
        }

        #endregion

        #region ILicenseInstaller Members

        /// <summary>
        /// The licence is stored as XML in the "Core.License" variable, then the expiry notice is
        /// flagged to reset.
        /// </summary>
        public void InstallLicense(LicenseContainer container)
        {
            string serializedLicence = SerializeXml(container);

            // The connection is opened only if it is closed and is never closed here, so the
            // caller owns its lifetime.
            if (_dbConnection.State == ConnectionState.Closed)
                _dbConnection.Open();

            _variableManagerService.UpdatePlugin("Core.License", serializedLicence, _dbConnection);
            // Notify the system to reset its display in order to show whether the licence is near expired.
            _variableManagerService.UpdatePlugin("Core.LicenseNotifyExpiry", "true", _dbConnection);

            var helper = new LicenceExpiryNotifyHelper();
            string appdataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string configPath = string.Format("{0}\\Cysalix\\{1}\\Configuration\\", appdataFolder, "MyData Premium");
            // Clears the "don't remind me" setting in the per-user application data folder, so
            // expiry reminders show again after a new licence.
            helper.SetDontRemindMe(configPath, string.Empty);
        }

        internal static string SerializeXml(LicenseContainer container)
        {
            // The invariant culture keeps number and date formatting in the XML the same on every
            // machine.
            StringWriter writer = new StringWriter(CultureInfo.InvariantCulture);
            XmlSerializer serializer = new XmlSerializer(typeof(LicenseContainer));
            serializer.Serialize(writer, container);
            return writer.ToString();
        }

        /// <summary>
        /// Installs an encrypted license token into the database.
        /// </summary>
        /// <param name="token">Token to install.</param>
        /// <param name="loader">Licence loader object which is can install a licence</param>
        public void InstallToken(string token, ILicenseLoader loader)
        {
            if (_dbConnection.State == ConnectionState.Closed)
                _dbConnection.Open();

            // The token is stored only if the loader accepts it as internal or external; otherwise
            // nothing is written.
            if (loader.IsInternalToken(token, _dbConnection) || loader.IsExternalToken(token, _dbConnection))
                _variableManagerService.UpdatePlugin("Core.LicenseToken", token, _dbConnection);
            else
                throw new Exception("Entered licence token is not valid.");
        }

        /// <summary>
        /// InstallLicenceKey
        /// </summary>
        /// <param name="licenceKey"></param>
        public void InstallLicenceKey(string licenceKey)
        {
            if (_dbConnection.State == ConnectionState.Closed)
                _dbConnection.Open();

            // WARNING this is a crude plug because the Licence schema allows nothing but entirely external licences.
            if (licenceKey == null)
                throw new Exception("Entered licence key is not valid.");

            _variableManagerService.UpdatePlugin("Core.LicenseKey", licenceKey, _dbConnection);

            // Notify the system to reset its display in order to show whether the licence is near expired.
            _variableManagerService.UpdatePlugin("Core.LicenseNotifyExpiry", "true", _dbConnection);
        }

        /// <summary>
        /// Gets the encrypted db connection oid information.
        /// </summary>
        /// <param name="loader">Licence loader object which is used to get the uuid</param>
        /// <returns>The encrypted connection oid</returns>
        public string GetDbConnectionOid(ILicenseLoader loader)
        {
            if (_dbConnection.State == ConnectionState.Closed)
                _dbConnection.Open();

            return loader.GetUid(_dbConnection);
        }
        #endregion

        #region Fields

        #region Private Members

        private readonly System.Data.Common.DbConnection _dbConnection;
        /// <summary>
        /// Variable manager service
        /// </summary> 
        private readonly IVariableManagerService _variableManagerService;

        #endregion

        #endregion
    }
}
