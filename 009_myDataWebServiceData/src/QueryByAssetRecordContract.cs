/*
 * Requests one asset record by category and id, optionally limited to named fields.
 * GetErrorMessage returns the first problem it finds, and IsValid logs that text as a warning and
 * turns it into a boolean.
 */
using System.Runtime.Serialization;
using log4net;

namespace myDataWebService.Data
{
    [DataContract(Namespace = Constants.WEBSERVICE_DATACONTRACT_NAMESPACE)]
    public class QueryByAssetRecordContract
    {
        #region Constructors

        public QueryByAssetRecordContract(string assetCategory, string assetId, string[] requiredFields)
        {
            AssetCategory = assetCategory;
            AssetId = assetId;
            RequiredFields = requiredFields;
        }

        #endregion

        #region Members

        [DataMember(IsRequired = true)]
        public string AssetCategory { get; set; }

        [DataMember(IsRequired = true)]
        public string AssetId { get; set; }

        /// <summary>
        /// Not checked by validation, so null or an empty array is accepted.
        /// </summary>
        [DataMember]
        public string[] RequiredFields { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// True exactly when GetErrorMessage returns an empty string.
        /// </summary>
        public bool IsValid()
        {
            string warnIfNotValid = GetErrorMessage();
            if (!string.IsNullOrEmpty(warnIfNotValid))
            {
                log.Warn(warnIfNotValid);
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Returns an empty string when valid; the category is checked before the id, so a request
        /// missing both reports only the category message.
        /// </summary>
        public string GetErrorMessage()
        {
            if (string.IsNullOrEmpty(AssetCategory))
            {
                return "Display name cannot be empty.";
            }
            if (string.IsNullOrEmpty(AssetId))
            {
                return "Asset Id cannot be empty.";
            }

            return string.Empty;
        }

        private static readonly ILog log = LogManager.GetLogger(typeof(QueryByAssetRecordContract));
    }
}
