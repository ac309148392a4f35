/*
 * Pairs an asset category identifier with an array of asset ids; the array passed in is kept, not
 * copied, and the empty constructor leaves both null.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.Parameter_ReturnValueContracts
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class UserRestrictedAssetDataResult
    {
        public UserRestrictedAssetDataResult(string assetCategory, string[] assetIds)
        {
            AssetCategoryIdentifier = assetCategory;
            AssetIds = assetIds;
        }

        public UserRestrictedAssetDataResult()
        {

        }

        [DataMember]
        public string AssetCategoryIdentifier { get; set; }

        [DataMember]
        public string [] AssetIds { get; set; }
    }
}
