/*
 * Fault detail with one message string, set after construction.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    [DataContract]
    public class DocumentNotFoundFault
    {
        [DataMember]
        public string Message { get; set; }
    }
}
