/*
 * Gives a response time for an asset category, priority, defect and hierarchy; the time is a
 * nullable TimeSpan, so null means none set rather than zero.
 */
using System;
using System.Runtime.Serialization;

namespace myDataWebService.Data.SMPContracts
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class ResponseTimesContract 
    {
        [DataMember(IsRequired = true)]
        public string AssetCategory { get; set; }

        [DataMember]
        public string LocalPriority { get; set; }

        [DataMember]
        public string DefectName { get; set; }

        [DataMember]
        public string Hierarchy { get; set; }

        [DataMember]
        public TimeSpan? ResponseTime { get; set; }
    }
}
