namespace MyData.Components.MDList.DataExchange
{
    /// <summary>
    /// The columns that tie a sub-list row to its parent asset: the parent's category and unique
    /// id, stored, and the parent's asset ID and category label, shown in the exchanged data.
    /// </summary>
    public static class DataExchangeFields
    {
        public const string PARENT_NAME_FIELD = "parentName";
        public const string PARENT_ID_FIELD = "parentID";
        public const string PARENT_LABEL_FIELD = "parentLabel";
        public const string ASSET_ID_FIELD = "assetID";
    }
}
