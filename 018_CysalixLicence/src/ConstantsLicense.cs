/*
 * Shared constants for the licensing code: handler and content versions, file names, status
 * messages, the license type enum, and a helper that reads an enum member's Description attribute.
 */
using System;
using System.ComponentModel;
using System.Configuration;

namespace Cysalix.Licence
{
    public static class ConstantsLicense
    {
        public const Int32 LICENSE_HANDLER_VERSION = 1;
		/// <summary>
		/// LicenseStatus.Initialize compares a content's VersionId with this value and marks the
		/// license invalid when they differ.
		/// </summary>
		public const string LICENSE_CONTENT_VERSION = "4";
        
        public const string LICENSE_FILE = "Cysalix.lic";
        
        /// <summary>
        /// LicenceExpiryNotifyHelper appends this name to a configuration folder path to store its
        /// reminder flag.
        /// </summary>
        public const string LICENSE_KEY_FILE = "CysalixLicensing.xml";

        public const string RIGHT_FEATURE = "";
        public const string RIGHT_FEATURE_OID = "{07A050DF-DBC4-4CF7-9FC9-03A7938942FA}";

        /// <summary>
        /// Where the licence server's activation URI file is fetched from: the appSettings key
        /// "LicenceUriRepository" when the configuration has it, else the release address.
        /// </summary>
        public static string LICENCE_URI_REPOSITORY
        {
            get { return ConfigurationManager.AppSettings["LicenceUriRepository"] ?? "http://files.cysalix.example/Release/Licence/CysalixLicenceURI.xml"; }
        }
        
        public static DateTime NonExpireDate
        {
            get {
                var maxdate = DateTime.MaxValue;
                // The result is one year and one day below DateTime.MaxValue, so adding up to a
                // year stays in range. Because it is not MaxValue itself, HasLicenseExpired
                // compares it with the current time like any other date.
                return maxdate.AddYears(-1).AddDays(-1); 
            }
        }

        public const string InvalidDomain = "Invalid / mismatch domain. This product is not licensed to the domain you are currently located.";
		public const string LicenceNotFound = "Licence not found. Please make sure the licence key provided is valid or contact Cysalix for verification.";
        public const string ErrorDueTo = "Error occured due to:";
 
        public enum LicenseType
        {
            [Description("Never Expire")]
            NeverExpire,
            [Description("Custom")]
            Custom,
            [Description("Demo")]
            Demo,
            [Description("Standard")]
            Standard
        }

        public static string GetEnumDescriptionAttributeValues(Enum value)
        {
            var fi = value.GetType().GetField(value.ToString());
            var attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            // Falls back to the member's name when it has no Description attribute. For a value
            // not defined in the enum, GetField returns null and the call above throws.
            return (attributes.Length > 0) ? attributes[0].Description : value.ToString();
        }
    }
}
