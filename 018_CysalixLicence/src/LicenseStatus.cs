/*
 * Process-wide static license state: the loaded container and content, a status message and
 * validity flags, all replaced by Initialize. Initialize loads the container through the loader,
 * verifies it and decodes the content. It then decides validity from the internal-license skip,
 * expiry, a domain or computer-name match, or an external token. Finally it rejects content whose
 * version differs from the expected one. Callers should run Initialize before relying on any of
 * the properties.
 */
using System;
using System.Data.Common;

namespace Cysalix.Licence
{
    public static class LicenseStatus
    {
        private static string _licenseStatusMessage;
        private static bool _isInternalLicense;
        private static bool _isLicenseValid;
        private static bool _hasValidLicenseContent;

        public static string StatusMessage
        {
            get { return _licenseStatusMessage; }
            set { _licenseStatusMessage = value; }
        }

        public static LicenseContainer LicenseContainer;
        public static AssetIndexLicenseContent LicenseContent;
        
        private static string _licenseToken = string.Empty;
        public static string LicenceKey;
        public static string LastCheck;

        public static bool IsLicenseValid
        {
            get { return _isLicenseValid; }
        }

        public static bool HasValidLicenseContent
        {
            get { return _hasValidLicenseContent; }
        }

        public static void Initialize(ILicenseLoader loader, DbConnection dbConnection = null)
        {
            // A null container is reported as a database failure and clears both flags, while
            // LicenseContent keeps the value from any earlier run.
            LicenseContainer = loader.LoadLicense(dbConnection);

            if (LicenseContainer == null)
            {
                SetLicenseStatus("Unable to connect to the database", false);
                _hasValidLicenseContent = false;
                _isLicenseValid = false;
                return;
            }
            
            _hasValidLicenseContent = loader.Verify(LicenseContainer);
            var content = loader.ReadContent(LicenseContainer);

            _isInternalLicense = loader.IsLicenseSkip();
            // An internal license is valid whatever its content. When IsUseLicense(null) is false,
            // the content is stored as is, possibly null, and every later check is skipped.
            if (_isInternalLicense)
            {
                StatusMessage = "Cysalix internal licence";
                _isLicenseValid = true;
                if (!loader.IsUseLicense(null))
                {
                    LicenseContent = (AssetIndexLicenseContent)content;
                    return;
                }
            }

            string domainName = LicenseBaseLoader.GetCurrentDomainName();
            string computerName = LicenseBaseLoader.GetComputerName();

            // The cast throws InvalidCastException if the loader returns a different content type.
            var assetIndexContent = (AssetIndexLicenseContent)content;
            
            if (_hasValidLicenseContent && assetIndexContent != null)
            {
                if (HasLicenseExpired(assetIndexContent))
                {
                    SetLicenseStatus(String.Format("The licence was expired on {0}!", assetIndexContent.ExpireDate.ToString("dd/MM/yyyy")), false);
                }
                else
                {
                    // Internal licenses that reach here skip the domain, token and version checks
                    // and keep the message and validity set above.
                    if (_isInternalLicense)
                    {
                        LicenseContent = assetIndexContent;
                        return;
                    }

                    _licenseToken = loader.GetLicenseToken(dbConnection);

                    // Matching ignores case through ToLower. The domain name is tried first, then
                    // the computer name against the same Domain field, then the token; for
                    // example, USERDOMAIN CORP and licence domain corp give a valid domain
                    // license.
                    if (!string.IsNullOrEmpty(domainName) && domainName.ToLower().Equals(assetIndexContent.Domain.ToLower()))
                    {
                        SetLicenseStatus(String.Format("Licensed to {0} (domain: {1})", assetIndexContent.LicenseTo, assetIndexContent.Domain), true);
                    }
                    else if (!string.IsNullOrEmpty(computerName) && computerName.ToLower().Equals(assetIndexContent.Domain.ToLower()))
                    {
                        SetLicenseStatus(String.Format("Licensed to {0} (computer: {1})", assetIndexContent.LicenseTo, assetIndexContent.Domain), true);
                    }
                    else if (loader.IsExternalToken(_licenseToken, dbConnection))
                    {
                        SetLicenseStatus(String.Format("Licensed to {0} (token)", assetIndexContent.LicenseTo), true);
                    }
                    else
                    {
                        SetLicenseStatus(String.Format("Invalid licence or mismatched domain/computer name ({0}/{1})", domainName, computerName), false);
                    }
                }
            }
            else
            {
                SetLicenseStatus(String.Format("Not found (current domain/computer name: {0}/{1})", domainName, computerName), false);
            }

            // Content is exposed only for a valid license, so an expired or mismatched license
            // leaves LicenseContent null.
            LicenseContent = _isLicenseValid ? assetIndexContent : null;

            // A stale content version invalidates an otherwise valid license, but LicenseContent
            // stays set.
            if (LicenseContent != null && LicenseContent.VersionId != ConstantsLicense.LICENSE_CONTENT_VERSION)
            {
                SetLicenseStatus("Mismatch licence version - Please update licence file", false);
            }
        }

        /// <summary>
        /// Public, so other code can replace the message and validity without reloading.
        /// </summary>
        public static void SetLicenseStatus(string message, bool isLicenseValid)
        {
            _licenseStatusMessage = message;
            _isLicenseValid = isLicenseValid;
        }

        public static bool IsInternalLicense()
        {
            return _isInternalLicense;
        }

        public static bool HasLicenseExpired(AssetIndexLicenseContent content)
        {
            if (content == null) return true;
            // Only exactly DateTime.MaxValue means the license never expires. An ExpireDate
            // already past returns true, and ConstantsLicense.NonExpireDate, lying far ahead,
            // returns false.
            return (content.ExpireDate != DateTime.MaxValue && content.ExpireDate < DateTime.Now);
        }
    }
}
