using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Data;

namespace MyData.Admin.AutoPatches.Patches
{
    /// <summary>
    /// The names of the columns an asset table and its archive have, as the split patches read them.
    /// </summary>
    internal static class ColumnNames
    {
        public const string DB_TIMESTAMP = AssetArchiveMetadata.TimestampRefName;
        public const string ASSET_ID = DataConstants.ASSET_ID_FIELD;
        public const string ASSET_NAME = "assetName";

        public static class Unique
        {
            public const string DB_UNIQUE_ID = DataConstants.UNIQUE_ID_FIELD;
        }
    }
}
