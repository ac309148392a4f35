/*
 * Lists four filter choices for the data contract, numbered from 1 so that 0 names no member.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract]
    public enum EntityFilterType
    {
        [EnumMember]
        OUTSTANDING = 1,

        [EnumMember]
        OVERDUE = 2,

        [EnumMember]
        COMPLETED = 3,

        [EnumMember]
        OPEN = 4
    }
}
