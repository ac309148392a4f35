/*
 * Carries one work item record with its asset, planned and actual work, cost, chainage, invoicing
 * and timing fields, most of them nullable so that an unset value travels as nil.
 * DataContractSerializer writes members without an Order first, in ordinal name order, then the
 * ordered ones from 42 to 51. On read it expects the elements in that same sequence.
 */
using System;
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class WorkItemRecordContract
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string AssetCategory { get; set; }

        [DataMember]
        public string AssetID { get; set; }

        [DataMember]
        public string AssetName { get; set; }

        [DataMember]
        public int? WorkTicketID { get; set; }

        [DataMember]
        public string ContactName { get; set; }

        [DataMember]
        public DateTime? DueDate { get; set; }

        [DataMember]
        public string LocalPriority { get; set; }

        [DataMember]
        public DateTime? InspectionDate { get; set; }

        [DataMember]
        public string WorkInstructions { get; set; }

        [DataMember]
        public string ExternalType { get; set; }

        [DataMember]
        public string ExternalID { get; set; }

        [DataMember]
        public string ExternalWorkTicketID { get; set; }

        [DataMember]
        public string DefectType { get; set; }

        [DataMember]
        public string Cause { get; set; }

        [DataMember]
        public string ActualWorkActivityName { get; set; }

        [DataMember]
        public string ActualLocation { get; set; }

        [DataMember]
        public double? ActualQuantity { get; set; }

        [DataMember]
        public double? ActualCost { get; set; }

        [DataMember]
        public double? PersonHours { get; set; }

        [DataMember]
        public DateTime? CloseDate { get; set; }

        [DataMember]
        public string FieldComments { get; set; }

        [DataMember]
        public BillOfQuantityRecordContract ActualBillOfQuantityRecord { get; set; }

        /// <summary>
        /// Members with an Order come after all unordered ones and are sorted by Order rather than
        /// by declaration, so ActualEndChainage (42) precedes this member (43). Changing a number
        /// changes the element sequence that peers must match.
        /// </summary>
        [DataMember(Order = 43)]
        public double? ActualStartChainage { get; set; }

        [DataMember(Order = 42)]
        public double? ActualEndChainage { get; set; }

        [DataMember]
        public string PlanWorkActivityName { get; set; }

        [DataMember]
        public string PlanLocation { get; set; }

        [DataMember]
        public double? PlanQuantity { get; set; }

        [DataMember]
        public double? PlanCost { get; set; }

        [DataMember]
        public DateTime? ScheduledStartDate { get; set; }

        [DataMember]
        public DateTime? ScheduledEndDate { get; set; }

        [DataMember]
        public BillOfQuantityRecordContract PlannedBillOfQuantityRecord { get; set; }

        /// <summary>
        /// Order 45 follows PlanEndChainage at 44, mirroring the actual chainage pair, where end
        /// precedes start.
        /// </summary>
        [DataMember(Order = 45)]
        public double? PlanStartChainage { get; set; }

        [DataMember(Order = 44)]
        public double? PlanEndChainage { get; set; }

        [DataMember]
        public double? CoordinateX { get; set; }

        [DataMember]
        public double? CoordinateY { get; set; }

        [DataMember]
        public string QuoteNumber { get; set; }

        [DataMember]
        public string InvoiceNumber { get; set; }

        [DataMember]
        public DateTime? InvoiceReceivedDate { get; set; }

        /// <summary>
        /// Ordinal sorting puts uppercase before lowercase, so among the unordered members
        /// CRM_Number is written before Cause, CloseDate, ContactName and CoordinateX, since 'R'
        /// (82) sorts below 'a' (97), 'l' (108) and 'o' (111).
        /// </summary>
        [DataMember]
        public string CRM_Number { get; set; }

        [DataMember]
        public DateTime? StartTimeOfJob { get; set; }

        [DataMember]
        public DateTime? EndTimeOfJob { get; set; }

        [DataMember]
        public string FailureCode { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string PurchaseOrderID { get; set; }

        /// <summary>
        /// Serialized as an xs:duration string such as PT1H30M; null is written as nil.
        /// </summary>
        [DataMember(Order = 46)]
        public TimeSpan? ResponseTime { get; set; }

        /// <summary>
        /// Non-nullable, so a message that omits it leaves the default false, which cannot be told
        /// apart from an explicit false.
        /// </summary>
        [DataMember(Order = 47)]
        public bool AssociatedAssetDisposed { get; set; }

        [DataMember(Order = 48)]
        public int? QAOfficer { get; set; }

        [DataMember(Order = 49)]
        public int? Contact { get; set; }

        [DataMember(Order = 50)]
        public int? AuthorizedOfficer { get; set; }

        /// <summary>
        /// Highest Order, so it is the last element written.
        /// </summary>
        [DataMember(Order = 51)]
        public DateTime? CompleteDate { get; set; }
    }
}
