/*
 * MapInfo domain tag for containers and the extension given to each exported table file.
 */
namespace Cysalix.DataExchange.Provider.MapInfo
{
    class Constants
    {
        public const string DOMAIN_NAME = "MapInfo";
        public const string SURFIX = ".tab";
    }
}
