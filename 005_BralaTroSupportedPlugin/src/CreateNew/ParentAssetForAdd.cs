/*
 * Holds one parent asset that is passed to ValidateAddData and Add; the constructor fixes its
 * identifier, unique ID and asset ID.
 */
namespace MyData.SupportedPlugin.CreateNew
{
    public class ParentAssetForAdd
    {
        public string Identifier { get; private set; }
        public int UniqueID { get; private set; }
        public string AssetID { get; private set; }
        /// <summary>
        /// IsPreferred is the only property settable after construction, and it starts as false.
        /// </summary>
        public bool IsPreferred { get; set; }
        public ParentAssetForAdd(string identifier, int uniqueId, string assetID)
        {
            this.Identifier = identifier;
            this.UniqueID = uniqueId;
            this.AssetID = assetID;
        }
    }
}
