/*
 * Groups the EntityCustomResponseContract summaries returned for one entity type and filter type;
 * it is the list counterpart of the single count in SMPEntityCountContract.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = Constants.WEBSERVICE_DATACONTRACT_NAMESPACE)]
    public class SMPEntityResponseContract
    {
        public SMPEntityResponseContract(EntityType entityType, EntityFilterType entityFilterType, EntityCustomResponseContract[] customResponseContracts)
        {
            EntityType = entityType;
            EntityFilterType = entityFilterType;
            CustomResponseContracts = customResponseContracts;
        }
        [DataMember]
        public EntityType EntityType { get; set; }

        [DataMember]
        public EntityFilterType EntityFilterType { get; set; }

        /// <summary>
        /// Stored as passed, without a copy; a null array is kept and sent as a nil element.
        /// </summary>
        [DataMember]
        public EntityCustomResponseContract[] CustomResponseContracts { get; set; }
    }
}
