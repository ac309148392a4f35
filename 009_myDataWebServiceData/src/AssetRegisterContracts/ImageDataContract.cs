/*
 * Carries an image file's name, type and size together with the category and asset it is tied to,
 * plus optional grouping and description text. The first five members are required, so a payload
 * missing any fails deserialization; the last three may arrive null.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.AssetRegisterContracts
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class ImageDataContract 
    {
        [DataMember(IsRequired = true)]
        public string Filename { get; set; }        
        [DataMember(IsRequired = true)]
        public string CategoryIdentifier { get; set; }
        [DataMember(IsRequired = true)]
        public string AssetId { get; set; }
        [DataMember(IsRequired = true)]
        public string FileType { get; set; }
        [DataMember(IsRequired = true)]
        public long FileSize { get; set; }

        [DataMember]
        public string Category { get; set; }
        [DataMember]
        public string SubCategory { get; set; }
        [DataMember]
        public string Description { get; set; }

    }
}
