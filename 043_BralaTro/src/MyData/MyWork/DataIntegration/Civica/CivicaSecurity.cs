/*
 * Describes the Civica integration for access control as an integration component whose only
 * supported right is Add.
 */
using MyData.Components.Security;
using MyData.Util;


namespace MyData.MyWork.DataIntegration.Civica
{
	public  class CivicaSecurity
	{
		/// <summary>
		/// Using the constants declared below is fine here, because const values are fixed at
		/// compile time and field order cannot leave them unset.
		/// </summary>
		public static readonly AccessControlDescriptor AccessControlDescriptor = new AccessControlDescriptor("CivicaIntSecurity", "Civica Integration", AccessControlComponentType, AccessControlSupportedRights);

		public const ComponentType AccessControlComponentType = ComponentType.Integration;
		public const AccessRight AccessControlSupportedRights = AccessRight.Add;
	}
}
