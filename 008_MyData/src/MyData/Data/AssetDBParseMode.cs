/*
 * Names two asset database parse modes: normal (0) and archived (1).
 */
namespace MyData.Data
{
    public enum AssetDBParseMode : uint
    {
        ASSET_DB_PARSE_MODE_NORMAL = 0u,
        ASSET_DB_PARSE_MODE_ARCHIVED = 1u,
    }
}
