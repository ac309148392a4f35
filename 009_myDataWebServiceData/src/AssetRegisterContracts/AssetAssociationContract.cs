/*
 * Describes one asset's place among related assets, with local and parent ids, category and asset
 * names, an id list of direct children and three flags. All eleven members are optional, so a
 * payload missing any leaves it null or false.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace myDataWebService.Data.AssetRegisterContracts
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class AssetAssociationContract 
    {
        [DataMember]
        public string LocalID { get; set; }

        [DataMember]
        public string LocalParentID { get; set; }

        [DataMember]
        public string CategoryIdentifier { get; set; }

        [DataMember]
        public string CategoryDisplayName { get; set; }

        [DataMember]
        public string UniqueID { get; set; }

        [DataMember]
        public string AssetName { get; set; }

        [DataMember]
        public string AssetID { get; set; }

        [DataMember]
        public bool CanHighlight { get; set; }

        /// <summary>
        /// No constructor creates this list, so it may be null after deserialization.
        /// </summary>
        [DataMember]
        public List<string> ImmediateChildList { get; set; }

        [DataMember]
        public bool IsParent { get; set; }

        [DataMember]
        public bool IsVisibleCategory { get; set; }
    }
}
