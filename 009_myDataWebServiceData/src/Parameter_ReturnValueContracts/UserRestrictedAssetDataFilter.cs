/*
 * Pairs an asset category identifier with search terms for that category's data. The two-argument
 * constructor keeps the given array without copying it, and the empty one leaves both members
 * null.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.Parameter_ReturnValueContracts
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class UserRestrictedAssetDataFilter
    {
        public UserRestrictedAssetDataFilter(string assetCategory, SearchTermsContract[] assetDataSearchFilteringCriteria)
        {
            AssetCategoryIdentifier = assetCategory;
            AssetDataSearchFilteringCriteria = assetDataSearchFilteringCriteria;
        }

        public UserRestrictedAssetDataFilter()
        {
            
        }

        [DataMember]
        public string AssetCategoryIdentifier { get; set; }

        [DataMember]
        public SearchTermsContract[] AssetDataSearchFilteringCriteria { get; set; }
    }
}
