/*
 * Describes a work activity for a required asset category: id, name, unit rate as a double and its
 * measurement unit; absent numbers arrive as 0.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class WorkActivityContract
    {
        [DataMember]
        public int WorkActivityID { get; set; }

        [DataMember(IsRequired = true)]
        public string AssetCategory { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public double UnitRate { get; set; }

        [DataMember]
        public string MeasurementUnit { get; set; }
    }
}
