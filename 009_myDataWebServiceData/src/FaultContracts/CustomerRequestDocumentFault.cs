/*
 * Fault detail holding a message; its only constructor takes that message, though deserialization
 * restores it without calling any constructor.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    [DataContract]
    public class CustomerRequestDocumentFault
    {
        public CustomerRequestDocumentFault(string message)
        {
            Message = message;
        }

        [DataMember]
        public string Message
        {
            get;
            set;
        }
    }
}
