namespace MyData.Core.IRIS
{
    using MyData.Components.Security;

    /// <summary>
    /// Registers the IRIS integration with the authorisation manager.
    /// </summary>
    public class IRISSecurity
    {
        public const ComponentType AccessControlComponentType = ComponentType.Integration;

        /// <summary>
        /// Only write and execute (approve) rights can be granted for this integration.
        /// </summary>
        public const AccessRight AccessControlSupportedRights = AccessRight.Write | AccessRight.Execute;

        public static readonly AccessControlDescriptor AccessControlDescriptor = new AccessControlDescriptor(
            "IRISIntSecurity", // Internal name used in interface
            "IRIS Integration", // Visible name used in interface
            AccessControlComponentType,
            AccessControlSupportedRights);
    }
}
