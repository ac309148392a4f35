/*
 * Names the entity kinds a comment link can refer to, numbered 1 to 6, so 0 names no member.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract]
    public enum EntityType
    {
        [EnumMember]
        CUSTOMER_REQUEST = 1,

        [EnumMember]
        INSPECTION_ITEM = 2,

        [EnumMember]
        WORK_ITEM = 3,

        [EnumMember]
        DOCUMENT_ITEM = 4,

        [EnumMember]
        CONTACT_ITEM = 5,

        [EnumMember]
        ALL_SMP_ENTITIES = 6
    }
}
