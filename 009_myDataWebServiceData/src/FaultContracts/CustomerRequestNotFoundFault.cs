/*
 * Fault detail carrying a customer request identifier as a string, set through the property.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    [DataContract]
    public class CustomerRequestNotFoundFault
    {
        [DataMember]
        public string CustomerRequestIdentifier
        {
            get;
            set;
        }
    }
}
