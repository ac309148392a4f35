/*
 * Lists search operators numbered 0 to 4 by position, so reordering members changes their numbers.
 * The wire carries member names as spelled, while each Description holds the operator's text form,
 * readable by reflection.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public enum SearchOperatorsContract
    {
        [EnumMember, Description("LIKE")]
        SearhLike,

        [EnumMember, Description("EQUALS")]
        SearhEquals,

        [EnumMember, Description("GREATER THAN")]
        SearchGreaterThan,

        [EnumMember, Description("LESS THAN")]
        SearchLessThan,

        [EnumMember, Description("NOT EQUALS")]
        SearhNotEquals
    }
}
