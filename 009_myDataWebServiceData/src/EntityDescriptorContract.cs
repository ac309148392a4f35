/*
 * Identifies one asset by category, id and name for the descriptor array of
 * EntityCustomResponseContract; like that class it uses the default data-contract namespace, and
 * the constructor just copies its three arguments.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract]
    public class EntityDescriptorContract
    {
        public EntityDescriptorContract(string assetCategory, string assetId, string assetName)
        {
            AssetCategory = assetCategory;
            AssetId = assetId;
            AssetName = assetName;
        }
        [DataMember]
        public string AssetCategory { get; set; }

        [DataMember]
        public string AssetId { get; set; }

        [DataMember]
        public string AssetName { get; set; }
    }
}
