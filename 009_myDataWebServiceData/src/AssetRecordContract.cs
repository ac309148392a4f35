/*
 * Same shape and checks as the field-value asset record, but holding FieldValuePairContract items
 * and adding a key-photo flag that no constructor sets, so it starts false. Validation returns the
 * first failing rule's text, and an empty string means the record passed.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using log4net;
using myDataWebService.Data.AssetRegisterContracts;

namespace myDataWebService.Data
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class AssetRecordContract
    {
        private static readonly ILog log = LogManager.GetLogger(typeof (AssetRecordContract));

        public AssetRecordContract(string assetCategory, int internalId) : 
            this(assetCategory, internalId, new List<FieldValuePairContract>())
        {
        }

        /// <summary>
        /// Keeps the caller's list reference rather than copying it, so later changes to that list
        /// show in ValuePairs; the two-argument overload passes a fresh empty list.
        /// </summary>
        public AssetRecordContract(string assetCategory, int internalId, IList<FieldValuePairContract> valuePairs)
        {
            AssetCategory = assetCategory;            
            InternalId = internalId;
            ValuePairs = valuePairs;
        }

        [DataMember(IsRequired = true)]
        public string AssetCategory { get; set; }

        [DataMember(IsRequired = true)]
        public int InternalId { get; set; }
        
        [DataMember]
        public bool IsDisposed { get; set; }

        [DataMember]
        public IList<FieldValuePairContract> ValuePairs { get; set; }        

        /// <summary>
        /// Has key photo
        /// </summary>
        [DataMember]
        public bool HasKeyPhoto { get; set; }

        /// <summary>
        /// Logs the reason from GetErrorMessage as a warning and returns false; an empty message
        /// counts as valid.
        /// </summary>
        public bool IsValid()
        {
            var errorMessage = GetErrorMessage();
            if (!string.IsNullOrEmpty(errorMessage))
            {
                log.Warn(errorMessage);
                return false;
            }

            return true;
        }

        public string GetErrorMessage()
        {
            if (string.IsNullOrEmpty(this.AssetCategory))
            {
                return "Display name can not be empty.";
            }

            if (InternalId <= 0)
            {
                return "Internal id is less than 1";
            }

            return string.Empty;
        }
    }
}
