/*
 * Returns a summary of one entity (its id, type, message, scheduled and completion dates, detail
 * type and name), optionally with descriptors of the assets it concerns. The two constructors
 * differ only in DescriptorContracts: the shorter leaves it null, and the longer chains to the
 * shorter and then sets it. The bare DataContract attribute gives this type the serializer's
 * default namespace derived from the CLR namespace, not the shared constant that most contracts
 * here use.
 */
using System;
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract]
    public class EntityCustomResponseContract
    {
        public EntityCustomResponseContract(int id,   EntityType typeOfEntity, string entityMessage,
           DateTime? entityScheduleStartDate, DateTime? entityScheduleEndDate, DateTime? entityCompletedDate,
           string detailType, string entityName)
        {
            EntityID = id;
            EntityType = typeOfEntity;
            EntityMessage = entityMessage;
            EntityScheduledStartDate = entityScheduleStartDate;
            EntityScheduledEndDate = entityScheduleEndDate;
            EntityCompletedDate = entityCompletedDate;
            DetailType = detailType;
            EntityName = entityName;
        }

        /// <summary>
        /// Chains first so every shared value is set before the descriptor array is attached.
        /// </summary>
        public EntityCustomResponseContract(int id, EntityType typeOfEntity, string entityMessage,
            DateTime? entityScheduleStartDate, DateTime? entityScheduleEndDate, DateTime? entityCompletedDate,
            EntityDescriptorContract[] descriptorContracts,
            string detailType, string entityName) : this(id,typeOfEntity,entityMessage,entityScheduleStartDate, entityScheduleEndDate, entityCompletedDate,detailType, entityName)
        {
            DescriptorContracts = descriptorContracts;
        }
        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public EntityType EntityType { get; set; }

        [DataMember]
        public string EntityMessage { get; set; }

        /// <summary>
        /// Nullable dates let an entity report no schedule or no completion; a null value is sent
        /// as a nil element.
        /// </summary>
        [DataMember]
        public DateTime? EntityScheduledStartDate { get; set; }

        [DataMember]
        public DateTime? EntityScheduledEndDate { get; set; }

        [DataMember]
        public DateTime? EntityCompletedDate { get; set; }

        [DataMember]
        public EntityDescriptorContract[] DescriptorContracts { get; set; }

        /// <summary>
        /// The type of work order/proposed works
        /// </summary>
        [DataMember]
        public string DetailType { get; set; }

        [DataMember]
        public string EntityName { get; set; }
    }
}
