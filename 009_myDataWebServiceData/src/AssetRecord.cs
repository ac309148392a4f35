/*
 * Carries one asset's category, positive internal id, disposal flag and field/value list across
 * the service boundary, and checks the first two before use. GetErrorMessage returns the first
 * failed rule or an empty string, and IsValid turns a non-empty message into a logged warning and
 * false.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using log4net;
using myDataWebService.Data.AssetRegisterContracts;

namespace myDataWebService.Data
{
    [DataContract(Namespace= "urn://webservices.cysalix.com/Data")]
    public class AssetRecord
    {
        private static readonly ILog log = LogManager.GetLogger(typeof (AssetRecord));

        public AssetRecord(string assetCategory, int internalId) : 
            this(assetCategory, internalId, new List<FieldValuePair>())
        {
        }

        public AssetRecord(string assetCategory, int internalId, IList<FieldValuePair> valuePairs)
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
        public IList<FieldValuePair> ValuePairs { get; set; }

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

        /// <summary>
        /// Checks stop at the first failure: a null category with id 0 yields only the category
        /// message, while category "Roads" with id 0 yields the id message.
        /// </summary>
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
