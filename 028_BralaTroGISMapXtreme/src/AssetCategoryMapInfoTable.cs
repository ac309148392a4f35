/*
 * XPO persistent record tying an asset category name to a MapInfo table name and an asset ID
 * value, with a primary flag and a link to a MapInfoProductInstance. Each setter returns early
 * when the value is unchanged; otherwise it stores the value and reports it through OnChanged with
 * the property name, old value and new value.
 */
using DevExpress.Xpo;

namespace MyData.GIS.MapXtreme
{
    public class AssetCategoryMapInfoTable : XPObject
    {
        public AssetCategoryMapInfoTable()
		{
            
		}
        public AssetCategoryMapInfoTable(Session session) : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        private string assetCategoryName;
        public string AssetCategoryName
        {
            get { return assetCategoryName; }
            set
            {
                string oldValue = assetCategoryName;
                // Strings compare by content here, so assigning an equal name raises no change
                // notification.
                if (oldValue == value) return;
                assetCategoryName = value;
                OnChanged("AssetCategoryName", oldValue, assetCategoryName);
            }
        }
        /// <summary>
        /// Starts as an empty string, as does mapInfoAssetID, while assetCategoryName starts as
        /// null.
        /// </summary>
        private string mapInfoTable = "";
        public string MapInfoTable
        {
            get { return mapInfoTable; }
            set
            {
                string oldValue = mapInfoTable;
                if (oldValue == value) return;
                mapInfoTable = value;
                OnChanged("MapInfoTable", oldValue, mapInfoTable);
            }
        }
        private string mapInfoAssetID = "";
        public string MapInfoAssetID
        {
            get { return mapInfoAssetID; }
            set
            {
                string oldValue = mapInfoAssetID;
                if (oldValue == value) return;
                mapInfoAssetID = value;
                OnChanged("MapInfoAssetID", oldValue, mapInfoAssetID);
            }
        }
        private bool blnIsPrimary;
        public bool IsPrimary
        {
            get { return blnIsPrimary; }
            set
            {
                bool oldValue = blnIsPrimary;
                if (oldValue == value) return;
                blnIsPrimary = value;
                OnChanged("IsPrimary", oldValue, blnIsPrimary);
            }
        }


        /// <summary>
        /// XPO pairs the two ends by this association name, so the MapInfoProductInstance side must
        /// declare the same name.
        /// </summary>
        [Association("MapInfoProductInstance-AssetCategoryMapInfoTable")]
        public MapInfoProductInstance mapInfoProductInstance;
    }
}
