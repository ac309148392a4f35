/*
 * Describes a document attached to an asset: its file details plus the category and asset it
 * belongs to. The five IsRequired members must appear in an incoming message or deserialization
 * fails; the rest may be absent.
 */
using System;
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = Constants.WEBSERVICE_DATACONTRACT_NAMESPACE)]
    public class DocumentMetaDataContract
    {
        [DataMember(IsRequired = true)]
        public string Filename { get; set; }

        [DataMember(IsRequired = true)]
        public string FileType { get; set; }

        [DataMember(IsRequired = true)]
        public string CategoryIdentifier { get; set; }

        [DataMember(IsRequired = true)]
        public string AssetId { get; set; }

        [DataMember(IsRequired = true)]
        public long FileSize { get; set; }

        [DataMember]
        public string Category { get; set; }

        [DataMember]
        public string SubCategory { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Non-nullable, so an absent value deserializes as DateTime's default rather than null.
        /// </summary>
        [DataMember]
        public DateTime FileCreationTime { get; set; }
    }
}
