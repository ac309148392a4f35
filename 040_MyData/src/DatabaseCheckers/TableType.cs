namespace MyData.DatabaseCheckers
{
    /// <summary>
    /// Determines the type of AssetRegister database table.
    /// </summary>
    enum TableType
    {
        /// <summary>
        /// Asset, Archived and System tables are checked as separate kinds.
        /// </summary>
        Asset, Archived, System
    }
}
