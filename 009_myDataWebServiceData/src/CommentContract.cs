/*
 * Defines the serialized shape of a comment: author name, time, text, and an array of links, each
 * pairing an EntityType with the IDs of one entity.
 */
using System;
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract(Namespace = "urn://webservices.cysalix.com/Data")]
    public class CommentContract
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public CommentAssociatedEntityContract[] AssociatedEntity { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public DateTime CommentDateTime { get; set; }

        [DataMember]
        public string Comment { get; set; }
    }

    /// <summary>
    /// With no DataContract attribute, DataContractSerializer serializes this class and the next
    /// one by their public read/write properties.
    /// </summary>
    public class CommentAssociatedEntityContract
    {
        public EntityType EntityType { get; set; }
        public CommentEntityContract CommentEntity { get; set; }
    }

    public class CommentEntityContract
    {
        public int EntityID { get; set; }
        public string ExternalID { get; set; }
        public string ExternalType { get; set; }
    }
}
