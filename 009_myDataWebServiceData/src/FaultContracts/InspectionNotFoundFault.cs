/*
 * Fault detail that identifies an inspection by its identifier and by the category identifier it
 * is attached to; the two-argument constructor chains to the empty one, then sets both.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    [DataContract]
    public class InspectionNotFoundFault
    {
        public InspectionNotFoundFault() { }

        public InspectionNotFoundFault(string inspectionAttachedCategoryIdentifier, string inspectionIdentifier) : this()
        {
            InspectionAttachedCategoryIdentifier = inspectionAttachedCategoryIdentifier;
            InspectionIdentifier = inspectionIdentifier;
        }

        [DataMember]
        public string InspectionAttachedCategoryIdentifier { get; set; }

        [DataMember]
        public string InspectionIdentifier { get; set; }
    }
}
