/*
 * Persists one asset category and its label as an XPO object that belongs to a
 * RenbeViaProductInstance through a named association.
 */
using DevExpress.Xpo;

namespace MyData.GIS.TechnologyOne
{
    /// <summary>
    /// An asset category of a Technology One instance, with its label.
    /// </summary>
    public class RenbeViaAssetCategoryMapping : XPObject
    {
        /// <summary>
        /// The association name must match the one on RenbeViaProductInstance's side for XPO to
        /// pair the two ends.
        /// </summary>
        [Association("RenbeViaProductInstance-RenbeViaAssetCategoryMapping")]
        public RenbeViaProductInstance ProductInstance;

        private string assetCategoryLabel;
        private string assetCategory;

        /// <summary>
        /// Created without a session, the object goes to XPO's default session.
        /// </summary>
        public RenbeViaAssetCategoryMapping()
        {
        }

        public RenbeViaAssetCategoryMapping(Session session)
            : base(session)
        {
        }

        public string AssetCategoryLabel
        {
            get { return assetCategoryLabel; }
            // SetPropertyValue stores the value and tells XPO of the change, so the new label is
            // saved and bound editors update.
            set { SetPropertyValue("AssetCategoryLabel", ref assetCategoryLabel, value); }
        }

        public string AssetCategory
        {
            get { return assetCategory; }
            set { SetPropertyValue("AssetCategory", ref assetCategory, value); }
        }
    }
}
