using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Xml.Serialization;
using Cysalix.Data.Database;
using Cysalix.Licence;
using Cysalix.Plugin;
using log4net;
using MyData.Components.Services;

namespace MyData.Components.License
{
    /// <summary>
    /// Loads the licence kept in the database's system variables: the licence container (XML, as
    /// the admin utility's installer writes it), the licence key it was activated with, and the
    /// token that binds a licence to this database. Licences and tokens count only when the
    /// handlers verify their signatures.
    /// </summary>
    [RegisterKey(LicenseVariable, "Licence", true, true)]
    [RegisterKey(LicenseKeyVariable, "Licence key", true, true)]
    [RegisterKey(LicenseTokenVariable, "Licence token", true, true)]
    [RegisterKey(LicenseNotifyExpiryVariable, "Licence expiry notification reset", true, true)]
    public class LicenseLoader : LicenseBaseLoader, ILicenseLoader
    {
        public const string LicenseVariable = "Core.License";
        public const string LicenseKeyVariable = "Core.LicenseKey";
        public const string LicenseTokenVariable = "Core.LicenseToken";
        public const string LicenseNotifyExpiryVariable = "Core.LicenseNotifyExpiry";

        /// <summary>
        /// The content identifiers of a token's container; its content is the database UID the
        /// token was issued for.
        /// </summary>
        public const string InternalTokenIdentifier = "InternalToken";
        public const string ExternalTokenIdentifier = "ExternalToken";

        private static readonly ILog Logger = LogManager.GetLogger(typeof(LicenseLoader));

        private readonly IDatabaseService _databaseService;
        private readonly IVariableManagerService _variableManagerService;

        public LicenseLoader(IEnumerable<ILicenseHandler> handlers, IEnumerable<ILicenseContent> contents,
                             IDatabaseService databaseService, IVariableManagerService variableManagerService)
            : base(handlers, contents)
        {
            _databaseService = databaseService;
            _variableManagerService = variableManagerService;
        }

        /// <summary>
        /// The stored licence; an empty container when none is stored (it verifies as nothing),
        /// null when the variables cannot be read.
        /// </summary>
        public LicenseContainer LoadLicense(DbConnection dbConnection = null)
        {
            string licence;
            try
            {
                if (_variableManagerService == null)
                {
                    return null;
                }
                licence = _variableManagerService.GetValue(LicenseVariable);
                LicenseStatus.LicenceKey = _variableManagerService.GetValue(LicenseKeyVariable);
            }
            catch (Exception ex)
            {
                Logger.Warn("Unable to read the licence variables.", ex);
                return null;
            }

            return ReadContainer(licence) ?? new LicenseContainer();
        }

        /// <summary>
        /// Nothing skips the licence check but an internal token issued for this database.
        /// </summary>
        public bool IsLicenseSkip()
        {
            return IsInternalToken(GetLicenseToken());
        }

        /// <summary>
        /// Whether a licence is stored at all.
        /// </summary>
        public bool IsUseLicense(DbConnection dbConnection = null)
        {
            return !string.IsNullOrEmpty(readVariable(LicenseVariable));
        }

        public string GetLicenseToken(DbConnection dbConnection = null)
        {
            return readVariable(LicenseTokenVariable) ?? string.Empty;
        }

        public bool IsInternalToken(string licenseToken, DbConnection dbConnection = null)
        {
            return isToken(licenseToken, InternalTokenIdentifier, dbConnection);
        }

        public bool IsExternalToken(string licenseToken, DbConnection dbConnection = null)
        {
            return isToken(licenseToken, ExternalTokenIdentifier, dbConnection);
        }

        /// <summary>
        /// The identity of the database a token is requested for: its server and name.
        /// </summary>
        public string GetUid(DbConnection dbConnection = null)
        {
            if (dbConnection == null)
            {
                if (_databaseService == null)
                {
                    return string.Empty;
                }
                using (DbConnection connection = _databaseService.CreateConnection())
                {
                    return GetUid(connection);
                }
            }
            return string.Format("{0}\\{1}", dbConnection.DataSource, dbConnection.Database);
        }

        /// <summary>
        /// A licence container from its XML; null when there is none or it cannot be read.
        /// </summary>
        public static LicenseContainer ReadContainer(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return null;
            }
            try
            {
                using (var reader = new StringReader(xml))
                {
                    return (LicenseContainer)new XmlSerializer(typeof(LicenseContainer)).Deserialize(reader);
                }
            }
            catch (InvalidOperationException ex)
            {
                Logger.Warn("The stored licence is not a licence container.", ex);
                return null;
            }
        }

        private bool isToken(string licenseToken, string identifier, DbConnection dbConnection)
        {
            LicenseContainer token = ReadContainer(licenseToken);
            return token != null && token.ContentIdentifier == identifier && Verify(token)
                   && token.ContentString == GetUid(dbConnection);
        }

        private string readVariable(string key)
        {
            try
            {
                return _variableManagerService == null ? null : _variableManagerService.GetValue(key);
            }
            catch (Exception ex)
            {
                Logger.Warn(string.Format("Unable to read {0}.", key), ex);
                return null;
            }
        }
    }
}
