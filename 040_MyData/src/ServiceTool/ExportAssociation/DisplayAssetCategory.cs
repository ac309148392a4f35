namespace MyData.ServiceTool.ExportAssociation
{
    /// <summary>
    /// It is for bind data to Combox.
    /// display property is DisplayName
    /// value property is TableName
    /// </summary>
    public class DisplayAssetCategory
    {
        /// <summary>
        /// The identifier of asset
        /// </summary>
        public string TableName { get; set; }
        /// <summary>
        /// The display name of asset
        /// </summary>
        public string DisplayName { get; set; }
    }
}
