/*
 * Holds a point's X and Y as strings plus an SRID; the constructor sets only X and Y, so Srid
 * stays 0 until assigned, and all three are required on the wire.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.Parameter_ReturnValueContracts
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class GeoPointContract
    {           
        public GeoPointContract(string xPoint, string yPoint)
        {
            XPoint = xPoint;
            YPoint = yPoint;
        }

        [DataMember(IsRequired = true)]
        public string XPoint { get; set; }
        [DataMember(IsRequired = true)]
        public string YPoint { get; set; }
        [DataMember(IsRequired = true)]
        public int Srid { get; set; }
    }
}
