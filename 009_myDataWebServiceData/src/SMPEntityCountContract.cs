/*
 * Reports a count of entities for one entity type and one filter type; the constructor sets all
 * three values, which are serialized under the shared contract namespace.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    /// <summary>
    /// Smp Entity Count Details
    /// </summary>
    [DataContract(Namespace = Constants.WEBSERVICE_DATACONTRACT_NAMESPACE)]
    public class SMPEntityCountContract
    {
        public SMPEntityCountContract(EntityType entityType, EntityFilterType entityFilterType, int entityCount)
        {
            EntityType = entityType;
            EntityFilterType = entityFilterType;
            EntityCount = entityCount;
        }

        [DataMember]
        public EntityType EntityType { get; set; }

        [DataMember]
        public EntityFilterType EntityFilterType { get; set; }

        /// <summary>
        /// A plain int, so a deserialized message that lacks the count yields 0.
        /// </summary>
        [DataMember]
        public int EntityCount { get; set; }
    }
}
