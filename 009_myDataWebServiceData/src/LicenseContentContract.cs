/*
 * Builds a client-facing view of a license from AssetIndexLicenseContent entirely in its
 * constructor. It copies licensee and domain, formats the expiry, maps each asset entry to a
 * category/label pair and collects sub-right ids from the first right object.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Cysalix.Licence;

namespace myDataWebService.Data
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class LicenseContentContract 
    {
        public LicenseContentContract(AssetIndexLicenseContent assetIndexLicenseContent)
        {
            LicenseTo = assetIndexLicenseContent.LicenseTo;
            // The non-expiring date becomes the never-expire description text; any other date goes
            // through ToShortDateString, so its text follows the current culture.
            ExpireDate = assetIndexLicenseContent.ExpireDate == ConstantsLicense.NonExpireDate
                             ? ConstantsLicense.GetEnumDescriptionAttributeValues(ConstantsLicense.LicenseType.NeverExpire)
                             : assetIndexLicenseContent.ExpireDate.ToShortDateString();
            Domain = assetIndexLicenseContent.Domain;
            AssetCategoryList = new List<FieldValuePairContract>();
            foreach (var assetCategory in assetIndexLicenseContent.AssetList)
            {
                var categoryValue = new FieldValuePairContract(assetCategory.Category, assetCategory.Label);
                AssetCategoryList.Add(categoryValue);
            }

            FaeturesList = new List<string>();
            // Only the first right object is read; when there is none, or its SubRights is null or
            // empty, FaeturesList stays empty.
            var assetSection = assetIndexLicenseContent.RightObjects.FirstOrDefault();
            if (assetSection != null && assetSection.SubRights != null && assetSection.SubRights.Any())
            {
                foreach (var item in assetSection.SubRights)
                {
                    FaeturesList.Add(item.Oid);
                }
            }
        }

        /// <summary>
        /// These three lack DataMember, so the data contract serializer leaves them out of what
        /// clients receive.
        /// </summary>
        public string LicenseTo { get; private set; }
        public string ExpireDate { get; private set; }
        public string Domain { get; private set; }
        [DataMember]
        public IList<FieldValuePairContract> AssetCategoryList { get; set; }
        [DataMember]
        public IList<string> FaeturesList { get; set; }
    }
}
