/*
 * Carries a document's raw bytes and its file type; deserialization fails if either element is
 * missing from the message.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = Constants.WEBSERVICE_DATACONTRACT_NAMESPACE)]
    public class DocumentContract
    {
        [DataMember(IsRequired = true)]
        public byte[] Data{ get; set; }

        [DataMember(IsRequired = true)]
        public string FileType{ get; set; }
    }
}
