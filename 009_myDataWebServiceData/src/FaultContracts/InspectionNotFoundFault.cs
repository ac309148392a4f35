using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    /// <summary>
    /// Fault for an inspection that cannot be found.
    /// </summary>
    [DataContract]
    public class InspectionNotFoundFault
    {
        public InspectionNotFoundFault() { }

        /// <summary>
        /// Parameter names differ from the property names, but the values go to the inspection
        /// properties.
        /// </summary>
        public InspectionNotFoundFault(string workItemAttachedCategoryIdentifier, string workItemIdentifier) : this()
        {
            InspectionAttachedCategoryIdentifier = workItemAttachedCategoryIdentifier;
            InspectionIdentifier = workItemIdentifier;
        }

        [DataMember]
        public string InspectionAttachedCategoryIdentifier { get; set; }

        [DataMember]
        public string InspectionIdentifier { get; set; }
    }
}
