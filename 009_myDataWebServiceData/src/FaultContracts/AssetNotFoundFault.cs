/*
 * Fault detail naming a category identifier and an asset identifier; the two-argument constructor
 * chains to the empty one before it sets both values.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data.FaultContracts
{
    [DataContract]
    public class AssetNotFoundFault
    {
        public AssetNotFoundFault() { }

        public AssetNotFoundFault(string categoryIdentifier, string assetID) : this()
        {
            this.CategoryIdentifier = categoryIdentifier;
            this.AssetIdentifier = assetID;
        }

        [DataMember]
        public string CategoryIdentifier { get; set; }

        [DataMember]
        public string AssetIdentifier { get; set; }
    }
}
