/*
 * Persists one mapping that pairs an asset category and its label with a layer alias, owned by an
 * IntraMaps8EmbeddedProductInstance through a named XPO association. Each string property setter
 * returns early when the new value equals the current one. Otherwise it stores the value and
 * raises OnChanged with the old and new values, so the session tracks the change for saving.
 */
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace MyData.GIS.IntraMaps8
{
    public class IntraMaps8EmbeddedAssetCategoryMapping : XPObject
    {
        /// <summary>
        /// XPO pairs this reference with the other end of the relationship by this association
        /// name, so both sides must use the same string.
        /// </summary>
        [Association("IntraMaps8EmbeddedProductInstance-AssetCategoryMapping")]
        public IntraMaps8EmbeddedProductInstance IntraMaps8EmbeddedProductInstance;

        private string assetCategoryLabel;
        /// <summary>
        /// Creates the object without an explicit session; code that works in a specific session
        /// uses the Session overload below.
        /// </summary>
        public IntraMaps8EmbeddedAssetCategoryMapping()
            : base()
        {
        }

        public IntraMaps8EmbeddedAssetCategoryMapping(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// XPO calls this only for newly created objects, not for ones loaded from storage, so
        /// defaults for new mappings belong here; it only defers to the base.
        /// </summary>
        public override void AfterConstruction() 
        {
            base.AfterConstruction(); 
        }

        public string AssetCategoryLabel
        {
            get { return assetCategoryLabel; }
            set
            {
                string oldAssetCategoryLabel = AssetCategoryLabel;
                // Equal strings, including two nulls, raise no notification, so assigning the same
                // value leaves the object unmodified.
                if (oldAssetCategoryLabel == value)
                {
                    return;
                }
                assetCategoryLabel = value;
                OnChanged("AssetCategoryLabel", oldAssetCategoryLabel, assetCategoryLabel);
            }
        }

        private string assetCategory;
        public string AssetCategory
        {
            get { return assetCategory; }
            set
            {
                string oldAssetCategory = AssetCategory;
                if (oldAssetCategory == value)
                {
                    return;
                }
                assetCategory = value;
                OnChanged("AssetCategory", oldAssetCategory, assetCategory);
            }
        }

        private string layerAlias;
        public string LayerAlias
        {
            get { return layerAlias; }
            set
            {
                string oldLayerAlias = LayerAlias;
                if (oldLayerAlias == value)
                {
                    return;
                }
                layerAlias = value;
                OnChanged("LayerAlias", oldLayerAlias, layerAlias);
            }
        }
    }
}
