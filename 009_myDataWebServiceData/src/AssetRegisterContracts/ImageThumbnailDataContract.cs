/*
 * Identifies an image by file name, category and asset id, all required, so a payload missing any
 * one of the three fails to deserialize.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.AssetRegisterContracts
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class ImageThumbnailDataContract 
    {
        [DataMember(IsRequired = true)]
        public string Filename { get; set; }        
        [DataMember(IsRequired = true)]
        public string CategoryIdentifier { get; set; }
        [DataMember(IsRequired = true)]
        public string AssetId { get; set; }
    }
}
