/*
 * License payload holding the holder, domain, expiry, generation date, asset categories and
 * rights, which it turns into text and back for a license container. WriteToString serializes the
 * whole object with XmlSerializer and Base64-encodes the UTF-8 XML. ReadFromString reverses that
 * and copies the decoded values onto the current instance. Both wrap any failure in
 * LicenseException. NewInstance gives a loader a fresh empty object to read into, and Identifier
 * names the payload type that a container refers to.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Cysalix.Licence
{
    [Serializable]
    public class AssetIndexLicenseContent : ILicenseContent
    {
        public string LicenseKey { get; set; }

        public string LicenseTo { get; set; }

        public DateTime ExpireDate { get; set; }

        public DateTime GeneratedDate { get; set; }

        public string Domain { get; set; }

        public bool SiteLicense { get; set; }

        public List<AssetCategory> AssetList { get; set; }

        public List<RightObject> RightObjects { get; set; }

        public AssetIndexLicenseContent()
        {
            AssetList = new List<AssetCategory>();
            RightObjects = new List<RightObject>();
            // ExpireDate starts at DateTime.MinValue, so an unfilled instance already counts as
            // expired in LicenseStatus.HasLicenseExpired.
            ExpireDate = DateTime.MinValue;
            LicenseTo = string.Empty;
            Domain = string.Empty;
            SiteLicense = false;
            VersionId = string.Empty;
        }

        public string VersionId { get; set; }


        #region ILicenseContent Members

        public string Identifier
        {
            // LicenseBaseLoader maps contents by this key and containers store it in
            // ContentIdentifier, so changing it makes ReadContent return null for containers
            // written with the old value.
            get { return "AssetIndex"; }
        }

        public string WriteToString()
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(AssetIndexLicenseContent));
                using (StringWriter output = new StringWriter())
                {
                    ser.Serialize(output, this);
                    // Base64 over the UTF-8 bytes turns the XML into one opaque string, which
                    // becomes the container's ContentString that signature checks hash.
                    return Convert.ToBase64String(Encoding.UTF8.GetBytes(output.ToString()));
                }
            }
            catch (Exception ex)
            {
                throw new LicenseException("Unable to save license content.", ex);
            }
        }

        public void ReadFromString(string encodedString)
        {
            try
            {
                string decodedstr = Encoding.UTF8.GetString(Convert.FromBase64String(encodedString));
                XmlSerializer ser = new XmlSerializer(typeof(AssetIndexLicenseContent));
                using (StringReader input = new StringReader(decodedstr))
                {
                    AssetIndexLicenseContent deserializedContent = (AssetIndexLicenseContent)ser.Deserialize(input);
                    // Only these eight properties are copied from the decoded object; LicenseKey
                    // keeps whatever value this instance already had.
                    LicenseTo = deserializedContent.LicenseTo;
                    ExpireDate = deserializedContent.ExpireDate;
                    Domain = deserializedContent.Domain;
                    SiteLicense = deserializedContent.SiteLicense;
                    AssetList = deserializedContent.AssetList;
                    RightObjects = deserializedContent.RightObjects;
                    VersionId = deserializedContent.VersionId;
                    GeneratedDate = deserializedContent.GeneratedDate;
                }
            }
            catch (Exception ex)
            {
                throw new LicenseException("Unable to read license content.", ex);
            }
        }

        public ILicenseContent NewInstance()
        {
            return new AssetIndexLicenseContent();
        }

        #endregion
    }
}
