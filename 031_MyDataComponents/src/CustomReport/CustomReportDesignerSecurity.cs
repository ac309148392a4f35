/*
 * Declares the static access-control descriptor for the custom report designer: a system-type
 * component whose only supported right is Execute.
 */
using MyData.Components.Security;

namespace MyData.Components.CustomReport
{
    public class CustomReportDesignerSecurity
    {
        /// <summary>
        /// The initializer can use the constants declared below because const values are fixed at
        /// compile time.
        /// </summary>
        public static readonly AccessControlDescriptor AccessControlDescriptor =
            new AccessControlDescriptor("CustomReportDesignerSecurity",
                                        "Custom Report Designer",
                                        AccessControlComponentType,
                                        AccessControlSupportedRights);

        public const ComponentType AccessControlComponentType = ComponentType.System;
        public const AccessRight AccessControlSupportedRights = AccessRight.Execute;
    }
}
