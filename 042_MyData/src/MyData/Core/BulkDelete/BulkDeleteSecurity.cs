/*
 * Declares the access-control descriptor for bulk delete: a System component named BulkDelete
 * whose one supported right is Execute.
 */
using MyData.Components.Security;
using PostSharp.Patterns.Diagnostics;

namespace MyData.Core.BulkDelete
{
    [Log(AttributeExclude = true)]
    [Diagnosable(ExcludeByDefault = true)]
    public class BulkDeleteSecurity
    {
        public BulkDeleteSecurity() { }

        public const ComponentType AccessControlComponentType = ComponentType.System;
        /// <summary>
        /// This initialiser reads constants declared in this class; constants are compile-time
        /// values, so their place below it does not matter.
        /// </summary>
        public static readonly AccessControlDescriptor AccessControlDescriptor = new AccessControlDescriptor("BulkDelete",
            "Bulk Delete",
            AccessControlComponentType,
            AccessControlSupportedRights);

        public const AccessRight AccessControlSupportedRights =
            AccessRight.Execute;
    }
}
