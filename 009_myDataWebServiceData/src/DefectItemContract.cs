/*
 * Carries one defect's id and name; DefectName is a public field, which DataContractSerializer
 * serializes just as it does a property.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = Constants.WEBSERVICE_DATACONTRACT_NAMESPACE)]
    public class DefectItemContract
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string DefectName;
    }
}
