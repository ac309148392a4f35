/*
 * Stores one persisted mapping through DevExpress XPO, tying a category and its label to a layer,
 * a query name and a parameter, under an owning ExponareProductInstance. Every property setter
 * ignores equal values and otherwise stores the field and calls OnChanged, so XPO marks the object
 * as modified.
 */
using DevExpress.Xpo;

namespace MyData.GIS.Exponare
{
    public class AssetQueryMapping : XPObject
    {
        /// <summary>
        /// Both sides of the link must use this association name for XPO to pair them.
        /// </summary>
        [Association("ExponareProductInstance-AssetQueryMapping")]
        public ExponareProductInstance productInstance;
        public AssetQueryMapping()
            : base()
        {
        }
        /// <summary>
        /// Binds the object to the session that loads and saves it.
        /// </summary>
        public AssetQueryMapping(Session session)
            : base(session) {
        }
        /// <summary>
        /// XPO calls this only for new objects, not for ones loaded from storage.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        string assetCategoryLabel;
        string assetCategory;
        string layerName;
        string queryName;
        string parameter;

        public string AssetCategoryLabel
        {
            get { return assetCategoryLabel; }
            set
            {
                // String equality is ordinal, so a change of letter case counts as a change, while
                // two nulls count as equal.
                string oldValue = AssetCategoryLabel;
                if (oldValue == value)
                    return;
                assetCategoryLabel = value;
                OnChanged("AssetCategoryLabel", oldValue, assetCategoryLabel);
            }
        }

        public string AssetCategory
        {
            get { return assetCategory; }
            set
            {
                string oldValue = AssetCategory;
                if (oldValue == value)
                    return;
                assetCategory = value;
                OnChanged("AssetCategory", oldValue, assetCategory);
            }
        }

        public string Layer
        {
            get { return layerName; }
            set
            {
                // The value is kept in layerName, but the change is reported under the property
                // name Layer.
                string oldValue = this.Layer;
                if (oldValue == value)
                    return;
                layerName = value;
                OnChanged("Layer", oldValue, layerName);
            }
        }

        public string QueryName
        {
            get { return queryName; }
            set
            {
                string oldValue = QueryName;
                if (oldValue == value)
                    return;
                queryName = value;
                OnChanged("QueryName", oldValue, queryName);
            }
        }

        public string Parameter
        {
            get { return parameter; }
            set
            {
                string oldValue = Parameter;
                if (oldValue == value)
                    return;
                parameter = value;
                OnChanged("Parameter", oldValue, parameter);
            }
        }
    }
}
