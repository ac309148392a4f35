namespace MyData.Components.AssetRegister.Data.Metadata
{
    /// <summary>
    /// The key field every record of a category has.
    /// </summary>
    public static class IDMetadata
    {
        public const string UniqueIDRefName = "uniqueID";
    }

    /// <summary>
    /// The fields an asset record and the records of its lists (such as its depreciation
    /// schedule) have: the asset ID, the disposed (invisible) flag, and a list record's parent.
    /// </summary>
    public static class AssetRegisterMetadata
    {
        public const string AssetIDRefName = "assetID";
        public const string InvisibleRefName = "invisible";
        public const string ParentNameRefName = "parentName";
        public const string ParentIDRefName = "parentID";
    }

    /// <summary>
    /// The field an archived asset record has beside the asset's own: when it was archived.
    /// </summary>
    public static class AssetArchiveMetadata
    {
        public const string TimestampRefName = "_Timestamp";
    }
}
