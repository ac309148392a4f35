/*
 * Stores one persisted mapping, through DevExpress XPO, from an asset category name to an ArcGIS
 * layer and an ArcGIS asset ID, and links it to a product instance through a named association.
 * Each property setter compares the old value with the new one and returns early when they are
 * equal. So OnChanged fires only on a real change and receives both values. CreatePoco copies the
 * three values and the Oid into a detached object for use outside the session.
 */
using DevExpress.Xpo;

namespace MyData.GIS.ArcGISEngine
{
    public class AssetCategoryMapping : XPObject
    {
        /// <summary>
        /// XPO pairs this reference with the other end that carries the same association name, so
        /// the string must stay identical on both sides.
        /// </summary>
        [Association("ArcGISProductInstance-AssetCategoryMappings")]
        public ArcGISProductInstance productInstance;

        /// <summary>
        /// The layer and asset ID start as empty strings, but the category name stays null until it
        /// is assigned.
        /// </summary>
        private string assetCategoryName;
        private string arcGISAssetID = "";
        private string arcGISLayer = "";

        public AssetCategoryMapping() : base() { }

        public AssetCategoryMapping(Session session) : base(session) { }

        public string AssetCategoryName
        {
            get { return assetCategoryName; }
            set
            {
                string tempval = assetCategoryName;
                if (tempval == value) return;
                assetCategoryName = value;
                OnChanged("AssetCategoryName", tempval, assetCategoryName);
            }
        }

        public string ArcGISLayer
        {
            get { return arcGISLayer; }
            set
            {
                string tempval = arcGISLayer;
                if (tempval == value) return;
                arcGISLayer = value;
                OnChanged("ArcGISLayer", tempval, arcGISLayer);
            }
        }

        

        public string ArcGISAssetID
        {
            get { return arcGISAssetID; }
            set
            {
                string tempval = arcGISAssetID;
                if (tempval == value) return;
                arcGISAssetID = value;
                OnChanged("ArcGISAssetID", tempval, arcGISAssetID);
            }
        }


        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Builds a separate plain copy from the current values plus this record's Oid. Later
        /// changes to either object do not reach the other.
        /// </summary>
        public AssetCategoryMappingDetached CreatePoco()
        {
            AssetCategoryMappingDetached AssetCategoryMappingDetached = new AssetCategoryMappingDetached();
            AssetCategoryMappingDetached.ArcGISAssetID = arcGISAssetID;
            AssetCategoryMappingDetached.ArcGISLayer = arcGISLayer;
            AssetCategoryMappingDetached.AssetCategoryName = AssetCategoryName;
            AssetCategoryMappingDetached.Oid = this.Oid;
            return AssetCategoryMappingDetached;
        }
    }   
}
