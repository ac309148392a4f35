/*
 * Bundles an asset id, its locations and a defect type id, under the serializer's default
 * namespace rather than the shared one most contracts here use.
 */
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract]
    public class CreateWorkItemsRequestContract
    {
        [DataMember]
        public string AssetID { get; set; }
        [DataMember]
        public Data.LocationContract[] Locations { get; set; }
        [DataMember]
        public int DefectTypeID { get; set; }

    }
}
