/*
 * Declares the access control descriptor for the bulk asset ID change, keyed "BulkAssetIDChange"
 * and shown as "Bulk Asset ID Change", as a System component with the Execute right.
 */
using MyData.Components.Security;

namespace MyData.Core.BulkAssetIDChange
{
    public class BulkAssetIdChangeSecurity
    {
        public const ComponentType AccessControlComponentType = ComponentType.System;
        public const AccessRight AccessControlSupportedRights = AccessRight.Execute;
        public static readonly AccessControlDescriptor AccessControlDescriptor =
            new AccessControlDescriptor("BulkAssetIDChange", "Bulk Asset ID Change", AccessControlComponentType,
                                        AccessControlSupportedRights);
    }
}
