/*
 * Carries a layer identifier, GIS table and view names, geometry type, status text and an integer
 * projection, all optional, so absent strings arrive null and an absent Projection arrives as 0.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.AssetRegisterContracts
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class GeoProjectionContract
    {
        [DataMember]
        public string Identifier { get; set; }
        [DataMember]
        public string GisTableName { get; set; }
        [DataMember]
        public string GisViewTableName { get; set; }
        [DataMember]
        public string GeometryType { get; set; }
        [DataMember]
        public string Status { get; set; }
        [DataMember]
        public int Projection { get; set; }
    }
}
