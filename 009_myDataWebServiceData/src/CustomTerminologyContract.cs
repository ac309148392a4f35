/*
 * Holds display aliases for six entity kinds and lets a caller fill them one at a time by
 * identifier string. SetAliasForEntity maps each recognised identifier to its property. All six
 * members are required on read, so an incoming message missing any of them fails deserialization.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class CustomTerminologyContract
    {
        public CustomTerminologyContract()
        {
        }

        [DataMember(IsRequired = true)]
        public string CustomerRequestEntityName { get; set; }

        [DataMember(IsRequired = true)]
        public string WorkItemEntityName { get; set; }

        [DataMember(IsRequired = true)]
        public string WorkTicketEntityName { get; set; }

        [DataMember(IsRequired = true)]
        public string StrategicMaintenancePlanningEntityName { get; set; }

        [DataMember(IsRequired = true)]
        public string InspectionEntityName { get; set; }

        [DataMember(IsRequired = true)]
        public string InspectionItemEntityName { get; set; }

        /// <summary>
        /// Identifiers must match exactly and case-sensitively, and aliasName is stored as given,
        /// null included. Example: ("Terminology.SMP.WorkItem", "Job") sets WorkItemEntityName to
        /// "Job", while "terminology.smp.workitem" changes nothing.
        /// </summary>
        public void SetAliasForEntity(string fieldIdentifier, string aliasName)
        {

            // A null or empty identifier returns before the switch, leaving every property
            // unchanged.
            if (string.IsNullOrEmpty(fieldIdentifier))
                return;

            switch (fieldIdentifier)
            {
                case "Terminology.SMP.CustomerRequest":
                    this.CustomerRequestEntityName = aliasName;
                    break;
                case "Terminology.SMP.Inspection":
                    this.InspectionEntityName = aliasName;
                    break;
                case "Terminology.SMP.InspectionItem":
                    this.InspectionItemEntityName = aliasName;
                    break;
                case "Terminology.SMP.StrategicMaintenancePlanning":
                    this.StrategicMaintenancePlanningEntityName = aliasName;
                    break;
                case "Terminology.SMP.WorkTicket":
                    this.WorkTicketEntityName = aliasName;
                    break;
                case "Terminology.SMP.WorkItem":
                    this.WorkItemEntityName = aliasName;
                    break;
                // Unrecognised identifiers are ignored without raising an error.
                default:
                    break;
            }

        }
    }
}
