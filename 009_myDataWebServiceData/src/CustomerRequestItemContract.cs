/*
 * Carries a full customer request for an asset: ids and external integration details, request
 * type, source and text, defect location, dates for receipt, inspection, resolution and closing,
 * the customer, assignment, account and a cost estimate. Only AssetCategory is required; every
 * date and AssignTo are nullable so an absent value stays null, while the bool, int and double
 * members fall back to false or 0.
 */
using System;
using System.Runtime.Serialization;
using myDataWebService.Data.SMPContracts;

namespace myDataWebService.Data
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class CustomerRequestItemContract 
    {
        [DataMember]
        public int CustomerRequestID { get; set; }

        [DataMember]
        public string ExternalID { get; set; }

        [DataMember]
        public string ExternalType { get; set; }

        [DataMember]
        public bool IsIntegrated { get; set; }

        [DataMember(IsRequired = true)]
        public string AssetCategory { get; set; }

        [DataMember]
        public string AssetId { get; set; }

        [DataMember]
        public string InternalContactName { get; set; }

        [DataMember]
        public string RequestType { get; set; }

        [DataMember]
        public string RequestSubType { get; set; }

        [DataMember]
        public string RequestSource { get; set; }

        [DataMember]
        public string RequestDescription { get; set; }

        [DataMember]
        public string DefectLocation { get; set; }

        [DataMember]
        public string DefectAddress { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public string CRMNumber { get; set; }

        [DataMember]
        public string RequestInspectionComments { get; set; }

        [DataMember]
        public DateTime? InspectionDueTime { get; set; }

        [DataMember]
        public DateTime? InspectionDate { get; set; }

        [DataMember]
        public DateTime? TimeOfReceived { get; set; }

        [DataMember]
        public DateTime? CloseDate { get; set; }

        /// <summary>
        /// IsClosed is kept apart from CloseDate, and nothing here ties them together, so either
        /// can be set without the other.
        /// </summary>
        [DataMember]
        public bool IsClosed { get; set; }

        [DataMember]
        public bool FeedbackRequired { get; set; }

        /// <summary>
        /// A nested contract that arrives null when the payload omits it.
        /// </summary>
        [DataMember]
        public CustomerContract Customer { get; set; }

        [DataMember]
        public bool WorkItemAttached { get; set; }

        [DataMember]
        public DateTime? ResolutionDueDate { get; set; }

        [DataMember]
        public DateTime? InspectionDueDate { get; set; }

        /// <summary>
        /// Nullable, so null means no assignee, distinct from an id of 0.
        /// </summary>
        [DataMember]
        public int? AssignTo { get; set; }

        [DataMember]
        public string AccountNumber { get; set; }

        [DataMember]
        public double CostEstimate { get; set; }

    }
}
