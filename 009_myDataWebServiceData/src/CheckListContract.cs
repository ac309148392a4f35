/*
 * Describes one checklist for a required asset category, with an id, name, default flag and an
 * array of defect groups that has no default and may be null.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class CheckListContract
    {
        [DataMember]
        public int CheckListID { get; set; }

        [DataMember(IsRequired = true)]
        public string AssetCategory { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public DefectGroupContract[] DefectGroups { get; set; }

        [DataMember]
        public bool IsDefault { get; set; }
    }
}
