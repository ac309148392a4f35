using MyData.Util;

namespace MyData.BookingManagement.Entity.Constant
{
    /// <summary>
    /// Stores the booking constants.
    /// </summary>
    internal class BookingConstant
    {
        /// <summary>
        /// The table name that the Booking XPO object refers to, this table should be attached to the asset database dictionaries.
        /// </summary>
        public const string ENTITY_TABLE_NAME = "Booking";

        /// <summary>
        /// The Field name for the Asset Category property.
        /// </summary>
        public const string FIELD_ASSET_CATEGORY = "AssetCategory";

        /// <summary>
        /// The Field name for the Asset Unique Id property.
        /// </summary>
        public const string FIELD_ASSET_UNIQUE_ID = "AssetUniqueId";

    }
}
