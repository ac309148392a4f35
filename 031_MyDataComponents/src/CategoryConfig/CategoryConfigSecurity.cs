using MyData.Components.Security;
using System.Security;

namespace MyData.Components.CategoryConfig
{
    public class CategoryConfigSecurity
    {
        #region defintions

        /// <summary>
        /// The component type we are using for access control
        /// </summary>
        public const ComponentType AccessControlComponentType = ComponentType.System;

        /// <summary>
        /// Category configuration supports the Execute access right
        /// </summary>
        public const AccessRight AccessControlSupportedRights = AccessRight.Execute;

        /// <summary>
        /// Defines the access control descriptor for the category configuration tool
        /// </summary>
        public static readonly AccessControlDescriptor AccessControlDescriptor = new AccessControlDescriptor("CategoryConfig", "Category Configuration", ComponentType.System, AccessRight.Execute);

        #endregion
    }
}
