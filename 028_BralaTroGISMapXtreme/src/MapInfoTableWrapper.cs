using DevExpress.Xpo;

namespace MyData.GIS.MapXtreme
{
    /// <summary>
    /// A MapInfo table, as AssetCategoryWrapper refers to it.
    /// </summary>
    public class MapInfoTableWrapper : XPObject
    {
        public MapInfoTableWrapper()
        {
        }

        public MapInfoTableWrapper(Session session)
            : base(session)
        {
        }
    }
}
