using System;
using log4net;

namespace MyData.GIS.MapXtreme
{
    /// <summary>
    /// Binds the MapXtreme provider, persisted instance and configuration form into one plugin.
    /// </summary>
    public class MapInfoPlugin : GISBasePlugin<MapInfoProvider, MapInfoProductInstance, MapInfoConfigurationForm>
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(MapInfoPlugin));

        /// <summary>
        /// The map needs the MapXtreme engine session, which starts only where MapXtreme is licensed.
        /// </summary>
        public override bool CheckDependencies()
        {
            try
            {
                return MapInfo.Engine.Session.Current != null;
            }
            catch (Exception ex)
            {
                logger.Info("MapXtreme engine: " + ex.Message);
                return false;
            }
        }

        public override string ProductName
        {
            get { return "MapInfo MapXtreme"; }
        }
    }
}
