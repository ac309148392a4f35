/*
 * Plain in-memory copy of an asset category mapping; the default Oid of -1 marks a mapping not yet
 * saved.
 */
namespace MyData.GIS.ArcGISEngine
{
    public class AssetCategoryMappingDetached
    {
        private int _oid = -1;
        public string AssetCategoryName { get; set; }
        public string ArcGISLayer { get; set; }
        public string ArcGISAssetID { get; set; }

        public int Oid
        {
            get { return _oid; }
            set { _oid = value; }
        }
    }
}
