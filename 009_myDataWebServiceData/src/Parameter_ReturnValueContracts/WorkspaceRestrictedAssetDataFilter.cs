/*
 * Holds either per-category search filters or per-category id results, together with the entity
 * types to filter. Each filled constructor sets one array and explicitly nulls the other, so an
 * instance built in code holds only one form, while the empty constructor leaves all three null.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.Parameter_ReturnValueContracts
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class WorkspaceRestrictedAssetDataFilter
    {
        /// <summary>
        /// A bare null as the first argument matches both this and the next overload and does not
        /// compile; cast it to the wanted array type.
        /// </summary>
        public WorkspaceRestrictedAssetDataFilter(UserRestrictedAssetDataFilter [] userRestrictedAssetDataFilters, EntityType [] entityTypesToFilter)
        {
            UserRestrictedAssetDataFilters = userRestrictedAssetDataFilters;
            EntityTypesToFilter = entityTypesToFilter;
            UserRestrictedAssetResults = null;
        }

        public WorkspaceRestrictedAssetDataFilter(UserRestrictedAssetDataResult [] userRestrictedAssetDataResults, EntityType [] entityTypesToFilter)
        {
            UserRestrictedAssetResults = userRestrictedAssetDataResults;
            EntityTypesToFilter = entityTypesToFilter;
            UserRestrictedAssetDataFilters = null;
        }

        public WorkspaceRestrictedAssetDataFilter()
        {
            
        }

        [DataMember]
        public UserRestrictedAssetDataFilter [] UserRestrictedAssetDataFilters { get; set; }

        [DataMember]
        public UserRestrictedAssetDataResult[] UserRestrictedAssetResults { get; set; }

        [DataMember]
        public EntityType [] EntityTypesToFilter { get; set; }
    }
}
