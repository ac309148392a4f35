/*
 * Carries one inspection line for a single asset: the inspection and asset it belongs to, planned
 * against actual quantity and cost, comments, conditions and scheduling details, plus the
 * inspector both as a name and as a nullable number.
 */
using System;
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = Constants.WEBSERVICE_DATACONTRACT_NAMESPACE)]
    public class InspectionItemContract
    {
        #region Constructors

        #endregion

        #region Public Members

        /// <summary>
        /// InspectionID, AssetCategory and AssetID must be present in incoming messages, or
        /// deserialization fails.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int InspectionID { get; set; }

        /// <summary>
        /// Members with an Order are written after all unordered members, which go in alphabetical
        /// order, so InspectionItemID (25) and then Inspector (26) come last in the XML.
        /// </summary>
        [DataMember(Order = 25)]
        public int InspectionItemID  { get; set; }

        [DataMember(IsRequired = true)]
        public string AssetCategory { get; set; }

        [DataMember(IsRequired = true)]
        public string AssetID { get; set; }

        [DataMember]
        public string AssetName { get; set; }

        [DataMember]
        public string ChecklistName { get; set; }

        [DataMember]
        public DateTime? InspectionDate { get; set; }

        /// <summary>
        /// Nullable numbers keep a value that was not given apart from zero, e.g. an ActualCost of
        /// null against one of 0.0.
        /// </summary>
        [DataMember]
        public double? PlannedQuantity { get; set; }

        [DataMember]
        public double? EstimatedCost { get; set; }

        [DataMember]
        public double? ActualQuantity { get; set; }

        [DataMember]
        public double? ActualCost { get; set; }

        [DataMember]
        public bool IsFurtherWorkRequired { get; set; }

        [DataMember]
        public string FieldComments { get; set; }

        [DataMember]
        public string ExternalType { get; set; }

        [DataMember]
        public string ExternalID { get; set; }

        [DataMember]
        public string InspectionName { get; set; }

        [DataMember]
        public DateTime? ScheduledStartDate { get; set; }

        [DataMember]
        public DateTime? ScheduledDueDate { get; set; }

        [DataMember]
        public string InspectionType { get; set; }

        [DataMember]
        public string InspectorName { get; set; }

        /// <summary>
        /// A nullable number kept alongside the InspectorName string; either one may be sent
        /// without the other.
        /// </summary>
        [DataMember(Order = 26)]
        public int? Inspector { get; set; }

        [DataMember]
        public string SpecificInstructions { get; set; }

        [DataMember]
        public string WeatherCondition { get; set; }

        [DataMember]
        public string QualityCheck { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public string InvoiceNumber { get; set; }

        #endregion
    }
}
