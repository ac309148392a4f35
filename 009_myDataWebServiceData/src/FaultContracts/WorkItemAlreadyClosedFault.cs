/*
 * Fault detail consisting of a single serialized message.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    [DataContract]
    public class WorkItemAlreadyClosedFault
    {
        [DataMember]
        public string Message { get; set; }
    }
}
