/*
 * Carries the header of one inspection (external reference, category, checklist, name, type,
 * dates, instructions, comments, invoice and inspector) together with its item rows as
 * InspectionItemContract entries.
 */
using System;
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = Constants.WEBSERVICE_DATACONTRACT_NAMESPACE)]
    public class InspectionContracts
    {
        #region Constructors

        #endregion

        #region Public Members

        [DataMember]
        public string ExternalType { get; set; }

        [DataMember]
        public string ExternalID { get; set; }

        /// <summary>
        /// The only required member: a message without AssetCategory fails to deserialize, while
        /// every other member may be absent.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string AssetCategory { get; set; }

        [DataMember]
        public string ChecklistName { get; set; }

        [DataMember]
        public string InspectionName { get; set; }

        [DataMember]
        public string InspectionType { get; set; }

        /// <summary>
        /// Nullable dates keep an unset date apart from a real one; absent elements stay null.
        /// </summary>
        [DataMember]
        public DateTime? ScheduledStartDate { get; set; }

        [DataMember]
        public DateTime? ScheduledDueDate { get; set; }

        [DataMember]
        public DateTime? InspectionStartDate { get; set; }

        [DataMember]
        public DateTime? CloseTime { get; set; }

        [DataMember]
        public string SpecificInstructions { get; set; }

        [DataMember]
        public string InspectorComments { get; set; }

        [DataMember]
        public string InvoiceNumber { get; set; }

        [DataMember]
        public string Inspector { get; set; }

        [DataMember]
        public InspectionItemContract[] InspectionItems { get; set; }

        /// <summary>
        /// Non-nullable and not required, so an absent InspectionID deserializes as 0.
        /// </summary>
        [DataMember]
        public int InspectionID  { get; set; }

        #endregion
    }
}
