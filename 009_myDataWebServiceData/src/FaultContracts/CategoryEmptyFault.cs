/*
 * Fault detail carrying only a message, which is set through the property after construction.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    [DataContract]
    public class CategoryEmptyFault
    {
        public CategoryEmptyFault() {}

        [DataMember]
        public string Message { get; set; }
    }
}
