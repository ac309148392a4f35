namespace MyData.Components.Security
{
    /// <summary>
    /// The descriptors granted per asset category (the category's identifier is the access type):
    /// seeing the category (Planning), its management tabs such as contacts and attachments
    /// (Management), and archiving its assets in bulk (BulkArchive).
    /// </summary>
    public static class AssetCategoryAccessControlDescriptors
    {
        public static readonly AccessControlDescriptor PlanningDescriptor =
            new AccessControlDescriptor("Planning", "Planning", ComponentType.Asset, AccessRight.Read | AccessRight.Write);

        public static readonly AccessControlDescriptor ManagementDescriptor =
            new AccessControlDescriptor("Management", "Management", ComponentType.Asset, AccessRight.Read | AccessRight.Write);

        public static readonly AccessControlDescriptor BulkArchiveDescriptor =
            new AccessControlDescriptor("BulkArchive", "Bulk Archive", ComponentType.Asset, AccessRight.Execute);
    }
}
