/*
 * Names the table and two column names used for stored raw energy activity records.
 */
namespace MyData.SustainabilityModule.Entity.Constant
{
    class EnergyActivityDataRawConstant
    {
        public const string ENTITY_TABLE_NAME = "EnergyActivityDataRaw";
        public const string FIELD_ASSET_CATEGORY = "AssetCategory";
        public const string FIELD_ASSET_UNIQUE_ID = "AssetUniqueID";
    }
}
