/*
 * Holds an X and Y coordinate pair as single-precision floats, in the default data-contract
 * namespace.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract]
    public class LocationContract
    {
        [DataMember]
        public float X { get; set; }

        [DataMember] 
        public float Y { get; set; }
    }
}
