namespace MyData.Data
{
    /// <summary>
    /// The names of the columns every asset table has.
    /// </summary>
    public static class DataConstants
    {
        public const string UNIQUE_ID_FIELD = "uniqueID";
        public const string ASSET_ID_FIELD = "assetID";
    }
}
