/*
 * Persistent XPO record mapping one asset category to a label, a layer alias and a query parameter
 * name, owned by an IFMProductInstance. Each string property starts empty rather than null and
 * writes through SetPropertyValue so XPO tracks the change and raises notification.
 */
using DevExpress.Xpo;

namespace MyData.GIS.IFM
{
    public class IFMAssetCategoryMapping : XPObject
    {
        /// <summary>
        /// The association name must match the one on IFMProductInstance.AssetCategoryMappings so
        /// XPO pairs this reference with that collection.
        /// </summary>
        [Association("IFMProductInstance-IFMAssetCategoryMapping")]
        public IFMProductInstance IfmProductInstance;
      
        string _assetCategory = "";
        public string AssetCategory
        {
            get { return _assetCategory; }
            set { SetPropertyValue<string>("AssetCategory", ref _assetCategory, value); }
        }

        string _assetCategoryLabel = "";
        public string AssetCategoryLabel
        {
            get { return _assetCategoryLabel; }
            set { SetPropertyValue<string>("AssetCategoryLabel", ref _assetCategoryLabel, value); }
        }

        string _layerAlias = "";
        public string LayerAlias
        {
            get { return _layerAlias; }
            set { SetPropertyValue<string>("LayerAlias", ref _layerAlias, value); }
        }

        string _queryParameterName = "";
        public string QueryParameterName
        {
            get { return _queryParameterName; }
            set { SetPropertyValue<string>("QueryParameterName", ref _queryParameterName, value); }
        }

        public IFMAssetCategoryMapping() : base() { }
        public IFMAssetCategoryMapping(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }        

    }
}
