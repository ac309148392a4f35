/*
 * Defines a persisted XPO record that ties an asset category and its display label to an external
 * system name and a layer name, and belongs to one product instance through a named association.
 * Each string property keeps its value in a private field and calls OnChanged with the old and new
 * value only when they differ, so XPO notes the change for saving.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace MyData.GIS.Dekho
{
    public class DekhoAssetCategoryMapping : XPObject
    {
        /// <summary>
        /// Holds the owning product instance; the association name must match the one on the other
        /// side for XPO to pair the two ends.
        /// </summary>
        [Association("DekhoProductInstance-AssetCategoryMapping", typeof(DekhoAssetCategoryMapping))]
        public DekhoProductInstance productInstance;

        /// <summary>
        /// Unlike the other backing fields this has no initializer, so a new mapping reports
        /// LayerName as null rather than empty.
        /// </summary>
        private string layerName;

        public DekhoAssetCategoryMapping()
        {
        }

        public DekhoAssetCategoryMapping(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// XPO runs this for newly created objects, not for ones loaded from the database, so
        /// new-object defaults would go here.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        private string assetCategoryLabel = "";

        public string AssetCategoryLabel
        {
            get { return assetCategoryLabel; }
            set
            {
                string oldValue = AssetCategoryLabel;
                // Skipping equal values keeps the object from being marked modified; assigning the
                // same text again raises no change.
                if (oldValue != value)
                {
                    assetCategoryLabel = value;
                    OnChanged("AssetCategoryLabel", oldValue, assetCategoryLabel);
                }
            }
        }

        private string assetCategory = "";

        public string AssetCategory
        {
            get { return assetCategory; }
            set
            {
                string oldValue = AssetCategory;
                if (oldValue != value)
                {
                    assetCategory = value;
                    OnChanged("AssetCategory", oldValue, assetCategory);
                }
            }
        }

        private string externalSystemName = "";

        public string ExternalSystemName
        {
            get { return externalSystemName; }
            set
            {
                string oldValue = ExternalSystemName;
                if (oldValue != value)
                {
                    externalSystemName = value;
                    OnChanged("ExternalSystemName", oldValue, externalSystemName);
                }
            }
        }

        public string LayerName
        {
            get { return layerName; }
            set
            {
                string oldValue = LayerName;
                if (oldValue != value)
                {
                    layerName = value;
                    OnChanged("LayerName", oldValue, layerName);
                }
            }
        }
    }
}
