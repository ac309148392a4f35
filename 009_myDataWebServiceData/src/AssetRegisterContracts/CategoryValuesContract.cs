/*
 * Pairs a required category key with an optional display name; a payload without Category fails to
 * deserialize, while a missing DisplayName stays null.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.AssetRegisterContracts
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class CategoryValuesContract
    {
        [DataMember(IsRequired = true)]
        public string Category { get; set; }

        [DataMember]
        public string DisplayName { get; set; }
    }
}
