/*
 * Defines the abstract contract for application preferences that subclasses load from and save to
 * a provider: config and shared-directory paths, the database connection, council details, and
 * SSAS and OLAP data-source settings. It also supplies static encrypt and decrypt helpers, which
 * DatabaseConfigSection uses for its connection string, and a protected raiser for the
 * shared-directory-changed event that subclasses call.
 */
using System;
using Cysalix.Common.Encryption;
using Cysalix.Data.Database;
using MyData.Components.Preferences;

namespace MyData.Core.Preferences
{
    public abstract class Preference : IPreference
    {
        public class ShareDirectoryPathEventArgs : EventArgs
        {
            public readonly string NewPath;
            /// <summary>
            /// Carries the new path to SharedDirectoryPathChanged subscribers, and the field is
            /// readonly so handlers cannot alter it.
            /// </summary>
            public ShareDirectoryPathEventArgs(string newPath)
            {
                this.NewPath = newPath;
            }
        }

        /// <summary>
        /// This is an instance readonly field rather than a constant, so each Preference object
        /// carries its own copy of the limit of 150.
        /// </summary>
        public readonly int MAX_SHARED_DIR_PATH_LEN = 150;

        /// <summary>
        /// Reads the preferences from provider
        /// </summary>
        public abstract void Load();

        /// <summary>
        /// Saves the preferences to provider
        /// </summary>
        public abstract void Save();

        public abstract PreferenceMode PreferenceMode { get; }

        public abstract string GlobalConfigPath { get; set; }

        public abstract string SharedDirectoryPath { get; set; }

        public abstract string DefaultSharedDirectoryPath { get; set; }

        #region DB Preferences

        public abstract ConnectionMethod ConnectionMethod { get; set; }

        public abstract String ConnectionString { get; set; }

        #endregion

        #region Council Preferences

        public abstract String CouncilName { get; set; }
        public abstract String CouncilAddress { get; set; }
        public abstract String CouncilLogoPath { get; set; }
        public abstract String CouncilTelephone { get; set; }
        public abstract String CouncilFacsimile { get; set; }
        public abstract String CouncilEMail { get; set; }
        public abstract String CouncilWebsite { get; set; }
        public abstract String SupportEMail { get; set; }

        #endregion

        #region SSAS

        public abstract Boolean IsSSASEnabled { get; set; }
        public abstract ConnectionMethod SSASConnectionMethod { get; set; }
        public abstract String SSASServerName { get; set; }
        public abstract String SSASCatalog { get; set; }

        #endregion

        #region OLAP_DS -> Data_Source

        public abstract ConnectionMethod OLAP_DS_ConnectionMethod { get; set; }
        public abstract String OLAP_DS_ServerName { get; set; }
        public abstract String OLAP_DS_Catalog { get; set; }
        public abstract Boolean OLAP_DS_Security { get; set; }
        public abstract String OLAP_DS_UserName { get; set; }
        public abstract String OLAP_DS_UserPassword { get; set; }
        #endregion

        #region Encryption Methods

        /// <summary>
        /// Internal and static, so same-assembly code such as DatabaseConfigSection can encrypt
        /// without an instance. It forwards to EncryptionHelper.
        /// </summary>
        internal static string Encrypt(string clearText)
        {
            return EncryptionHelper.Encrypt(clearText);
        }

        /// <summary>
        /// Forwards to EncryptionHelper.Decrypt, and DatabaseConfigSection's getter uses it on the
        /// value its setter stored through Encrypt.
        /// </summary>
        internal static string Decrypt(string cipherText)
        {
            return EncryptionHelper.Decrypt(cipherText);
        }

        #endregion

        #region SharedDirectoryPathChanged event

        public event EventHandler<ShareDirectoryPathEventArgs> SharedDirectoryPathChanged;
        protected virtual void OnSharedDirectoryPathChanged(string newPath)
        {
            // With no subscribers the event is null, so the check skips both the call and the
            // construction of the event arguments.
            if (SharedDirectoryPathChanged != null)
            {
                var args = new ShareDirectoryPathEventArgs(newPath);
                SharedDirectoryPathChanged(this, args);
            }
        } 

        #endregion
    }
}
