/*
 * Fault detail holding one message, assigned through its property.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    [DataContract]
    public class InvalidInputFault
    {
        [DataMember]
        public string Message { get; set; }
    }
}
