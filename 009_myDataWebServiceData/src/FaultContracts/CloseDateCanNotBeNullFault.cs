/*
 * Fault detail that carries a single message string.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    [DataContract]
    public class CloseDateCanNotBeNullFault
    {
        [DataMember]
        public string Message { get; set; }
    }
}
