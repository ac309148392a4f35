/*
 * Fault detail with a single optional message text, set through the property.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    [DataContract]
    public class FileExistFault 
    {
        [DataMember]
        public string Message
        {
            get;
            set;
        }
    }
}
