/*
 * Carries a named defect group together with its defect items across the service boundary,
 * serialized under the service's shared data-contract namespace.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = Constants.WEBSERVICE_DATACONTRACT_NAMESPACE)]
    public class DefectGroupContract
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string DefectGroupName { get; set; }

        [DataMember]
        public DefectItemContract[] Items { get; set; }

    }
}
