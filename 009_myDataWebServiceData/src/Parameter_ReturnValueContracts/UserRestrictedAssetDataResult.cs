using System.Runtime.Serialization;

namespace myDataWebService.Data.Parameter_ReturnValueContracts
{
    /// <summary>
    /// Result of a restriction: the asset ids visible in one category.
    /// </summary>
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class UserRestrictedAssetDataResult
    {
        /// <summary>
        /// The second argument holds asset ids, not search criteria, and becomes AssetIds.
        /// </summary>
        public UserRestrictedAssetDataResult(string assetCategory, string[] assetDataSearchFilteringCriteria)
        {
            AssetCategoryIdentifier = assetCategory;
            AssetIds = assetDataSearchFilteringCriteria;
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
