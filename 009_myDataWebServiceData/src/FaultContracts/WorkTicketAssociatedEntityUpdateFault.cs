/*
 * Fault detail holding a work-order id, an entity type and an associated entity id, all three set
 * by the three-argument constructor.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    [DataContract]
    public class WorkTicketAssociatedEntityUpdateFault
    {
        public WorkTicketAssociatedEntityUpdateFault() { }

        public WorkTicketAssociatedEntityUpdateFault(int workTicketAssociatedWorkOrderId, EntityType entityType, int associatedEntityId) : this()
        {
            WorkTicketAssociatedWorkOrderId = workTicketAssociatedWorkOrderId;
            EntityType = entityType;
            AssociatedEntityId = associatedEntityId;
        }

        [DataMember]
        public int WorkTicketAssociatedWorkOrderId { get; set; }

        /// <summary>
        /// This property and AssociatedEntityId have no DataMember, so they are not serialized;
        /// only WorkTicketAssociatedWorkOrderId reaches the client.
        /// </summary>
        public EntityType EntityType { get; set; }

        public int AssociatedEntityId { get; set; }
    }
}
