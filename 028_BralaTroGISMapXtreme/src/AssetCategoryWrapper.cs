/*
 * XPO object holding a category name and a MapInfo table and column name as public fields that are
 * set directly, with no change notification. ToString returns AssetCategoryName, so formatting the
 * object as text shows the category name.
 */
using DevExpress.Xpo;

namespace MyData.GIS.MapXtreme
{
    public class AssetCategoryWrapper: XPObject
    {
        public AssetCategoryWrapper()
		{
            
		}
        public AssetCategoryWrapper(Session session) : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        public override string ToString()
        {
            return AssetCategoryName;
        }
        public MapInfoTableWrapper MapInfoTable;
        public string AssetCategoryName = "";
        public string MapInfoTableName = "";
        public string MapInfoColumnName = "";
    }
}
