/*
 * Stores one persisted rule that ties an ArcGIS layer id and a field name to an asset category
 * label, owned by an ArcGISServerProductInstance through a shared association.
 * ArcGISServerProvider reads these rules in two directions: from LayerID to ArcGISAssetCategory,
 * and from category to LayerID plus FieldId when it builds an "in" selection query. Each setter
 * compares the old and new value and calls OnChanged only when they differ, so assigning an equal
 * value leaves the object unmodified.
 */
using System;
using DevExpress.Xpo;
namespace MyData.GIS.ArcGISServer
{
    public class ArcGISServerAssetCategoryMapping : XPObject
    {
        /// <summary>
        /// The association name must match the one on
        /// ArcGISServerProductInstance.AssetCategoryMappings for XPO to pair the two ends.
        /// </summary>
        [Association("ArcGISServerProductInstance-AssetCategoryMapping")]
        public ArcGISServerProductInstance productInstance;

        /// <summary>
        /// Used by the provider as the column name written before " in (" in the selection query.
        /// </summary>
        private String fieldId;
        private String assetCategoryLabel;
        private String assetCategory;
        /// <summary>
        /// Compared with the layer string passed to GetAssetCategoryMapping; the provider uses "0"
        /// when no category matches.
        /// </summary>
        private String layerID;

        public ArcGISServerAssetCategoryMapping() : base() { }
        /// <summary>
        /// Binds the object to the given XPO session rather than the default one.
        /// </summary>
        public ArcGISServerAssetCategoryMapping(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        public String FieldId
        {
            get { return this.fieldId; }
            set
            {
                string oldValue = this.FieldId;
                if (oldValue != value)
                {
                    this.fieldId = value;
                    this.OnChanged("FieldId", oldValue, this.fieldId);
                }
            }
        }
        public String AssetCategoryLabel
        {
            get { return this.assetCategoryLabel; }
            set
            {
                string oldValue = this.AssetCategoryLabel;
                if (oldValue != value)
                {
                    this.assetCategoryLabel = value;
                    this.OnChanged("AssetCategoryLabel", oldValue, this.assetCategoryLabel);
                }
            }
        }
        public String ArcGISAssetCategory
        {
            get { return this.assetCategory; }
            set
            {
                string oldValue = this.ArcGISAssetCategory;
                if (oldValue != value)
                {
                    this.assetCategory = value;
                    this.OnChanged("AssetCategory", oldValue, this.assetCategory);
                }
            }


        }

        public String LayerID
        {
            get { return this.layerID; }
            set
            {
                string oldValue = this.LayerID;
                if (oldValue != value)
                {
                    this.layerID = value;
                    this.OnChanged("LayerID", oldValue, this.layerID);
                }
            }


        }

    }
}
