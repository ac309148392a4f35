/*
 * Describes the variable manager for access control as a System component. Execute is its only
 * supported right.
 */
using MyData.Components.Security;

namespace MyData.Components.VariableManager
{
    public class VariableManagerSecurity
    {
        public const ComponentType AccessControlComponentType = ComponentType.System;
        public const AccessRight AccessControlSupportedRights = (AccessRight.Execute);

        public static readonly AccessControlDescriptor
                AccessControlDescriptor = new AccessControlDescriptor("VariableManager", "Variable Manager", AccessControlComponentType, AccessControlSupportedRights);
    }
}
