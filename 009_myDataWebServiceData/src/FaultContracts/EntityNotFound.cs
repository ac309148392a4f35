/*
 * Fault detail naming what was not found by category, asset id and entity type. The filled
 * constructors chain to the empty one and then set only what they take, so the one-argument form
 * leaves both strings null.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    [DataContract]
    public class EntityNotFound
    {
        public EntityNotFound()
        {
            
        }

        public EntityNotFound(EntityType entityType) : this()
        {
            EntityType = entityType;
        }

        public EntityNotFound(string categoryIdentifier, string assetID, EntityType entityType) : this()
        {
            CategoryIdentifier = categoryIdentifier;
            AssetIdentifier = assetID;
            EntityType = entityType;
        }

        [DataMember]
        public string CategoryIdentifier
        {
            get;
            set;
        }

        [DataMember]
        public string AssetIdentifier
        {
            get;
            set;
        }

        [DataMember]
        public EntityType EntityType
        {
            get;
            set;
        }
    }
}
