/*
 * Requests several asset records of one category by id, with an optional column selection and
 * optional field-value filter pairs; this contract has no validation method of its own.
 */
using System.Runtime.Serialization;
using log4net;

namespace myDataWebService.Data
{
    [DataContract(Namespace = Constants.WEBSERVICE_DATACONTRACT_NAMESPACE)]
    public class QueryByAssetRecordsListContract
    {
        #region Constructors

        public QueryByAssetRecordsListContract(string assetCategory, string[] assetIds,string[] selectedAssetColumns,
            FieldValuePairContract[] filter)
        {
            AssetCategory = assetCategory;
            AssetIds = assetIds;
            Filter = filter;
            SelectedAssetColumns = selectedAssetColumns;
        }

        #endregion

        #region Members

        [DataMember(IsRequired = true)]
        public string AssetCategory { get; set; }

        /// <summary>
        /// IsRequired only demands that the element appear, so an empty array still deserializes.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string[] AssetIds { get; set; }

        /// <summary>
        /// Optional; when the element is absent the value deserializes as null.
        /// </summary>
        [DataMember]
        public FieldValuePairContract[] Filter { get; set; }

        [DataMember]
        public string[] SelectedAssetColumns { get; set; }


        #endregion
        private static readonly ILog log = LogManager.GetLogger(typeof(QueryByAssetRecordContract));


    }
}
