/*
 * Stores, through XPO, one row that ties an asset category and its display label to a layer alias,
 * and belongs to an embedded product instance through a named association.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace MyData.GIS.IntraMaps
{
    public class IntraMapsEmbeddedAssetCategoryMapping : XPObject
    {
        /// <summary>
        /// The association name must match the name used at the other end of this relationship, or
        /// XPO cannot pair the two ends.
        /// </summary>
        [DevExpress.Xpo.AssociationAttribute("IntraMapsEmbeddedProductInstance-AssetCategoryMapping")]
        public IntraMapsEmbeddedProductInstance IntraMapsEmbeddedProductInstance;

        private string assetCategoryLabel;

        public string AssetCategoryLabel
        {
            get { return assetCategoryLabel; }
            set
            {
                // Returning early on an equal value means OnChanged is not called, so the session
                // does not track an edit that changed nothing.
                string old = AssetCategoryLabel;
                if (old == value)
                    return;

                assetCategoryLabel = value;
                // The old and new values go to OnChanged so that XPO can record the change for the
                // next save.
                OnChanged("AssetCategoryLabel", old, assetCategoryLabel);
            }
        }

        private string assetCategory;

        public string AssetCategory
        {
            get { return assetCategory; }
            set
            {
                string old = AssetCategory;
                if (old == value)
                    return;

                assetCategory = value;
                OnChanged("AssetCategory", old, assetCategory);
            }
        }

        private string layerAlias;

        public string LayerAlias
        {
            get { return layerAlias; }
            set
            {
                string old = LayerAlias;
                if (old == value)
                    return;

                layerAlias = value;
                OnChanged("LayerAlias", old, layerAlias);
            }
        }

        public IntraMapsEmbeddedAssetCategoryMapping()
        {

        }
        /// <summary>
        /// XPO uses this session constructor when it loads stored rows.
        /// </summary>
        public IntraMapsEmbeddedAssetCategoryMapping(Session session)
            : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }


}
