using System;
using DevExpress.Xpo;

namespace MyData.GIS.Enquiry
{
    /// <summary>
    /// Persisted by XPO as one record tying an asset category and its label to a layer alias under
    /// a product instance; XPObject supplies the integer key.
    /// </summary>
    public class EnquiryAssetCategoryMapping : XPObject
    {
        /// <summary>
        /// Without a session argument, XPO places the object in its default session.
        /// </summary>
        public EnquiryAssetCategoryMapping()
        { }

        /// <summary>
        /// Used when creating or loading the mapping inside a given session or unit of work.
        /// </summary>
        public EnquiryAssetCategoryMapping(Session session)  : base(session)
        { }

        /// <summary>
        /// The owning product instance; deleting a mapping leaves it in place.
        /// </summary>
        [Association("EnquiryProductInstance-EnquiryAssetCategoryMapping-AssetCategoryMapping", typeof(EnquiryAssetCategoryMapping))]
        public EnquiryProductInstance ProductInstance;

        private String assetCategoryLabel;
        public String AssetCategoryLabel
        {
            get { return assetCategoryLabel; }
            set
            {
                String oldValue = AssetCategoryLabel;

                // String inequality compares by value, so assigning an equal string raises no
                // change and leaves the object unmodified.
                if (oldValue != value)
                {
                    assetCategoryLabel = value;
                    // Passing the old and new values lets XPO track the edit and save it when the
                    // session commits.
                    OnChanged("AssetCategoryLabel", oldValue, assetCategoryLabel);
                }
            }
        }

        private String assetCategory;
        public String AssetCategory
        {
            get { return assetCategory; }
            set
            {
                String oldValue = AssetCategory;
                // Same guard as the label: only a real change of text is reported.
                if (oldValue != value)
                {
                    assetCategory = value;
                    OnChanged("AssetCategory", oldValue, assetCategory);
                }
            }
        }

        private String layerAlias;
        public String LayerAlias
        {
            get { return layerAlias; }
            set
            {
                String oldValue = LayerAlias;
                // Same guard again, so an unchanged alias produces no notification.
                if (oldValue != value)
                {
                    layerAlias = value;
                    OnChanged("LayerAlias", oldValue, layerAlias);
                }
            }
        }
    }
}
