namespace MyData.Components.Attachments
{
	using MyData.Components.Security;
	using System;


	/// <summary>
	/// Access descriptors for manual management attachments. The system version is used for empty
	/// or "System" parents, and the strategic maintenance planning version for customer request and
	/// inspection item parents.
	/// </summary>
	public class ManualManagementSecurity
	{
		/// <summary>
		/// Component type of System is used for Manual Management in the Town Planner, 
		/// because it is the only Component type not in use there. 
		/// Everywhere else there is a mapping of Category to Component Type, BUT it doesn't make sense in this context.
		/// </summary>
		public const ComponentType ManualManagementComponentType = ComponentType.System;

		public const AccessRight ManualManagementSupportedRights = AccessRight.Read | AccessRight.Modify | AccessRight.Add | AccessRight.Delete;

		public static readonly AccessControlDescriptor ManualManagementDescriptor =
			new AccessControlDescriptor("ManualManagement", "Manual Management", ManualManagementComponentType, ManualManagementSupportedRights);


		/// <summary>
		/// Component type of StrategicMaintenancePlanning
		/// </summary>
		public const ComponentType SmpManualManagementComponentType = ComponentType.StrategicMaintenancePlanning;

		public const AccessRight SmpManualManagementSupportedRights = AccessRight.Read | AccessRight.Modify | AccessRight.Add | AccessRight.Delete;

		/// <summary>
		/// Uses the same identifier as the system descriptor; only the component type tells them
		/// apart.
		/// </summary>
		public static readonly AccessControlDescriptor SmpManualManagementDescriptor =
			new AccessControlDescriptor("ManualManagement", "Manual Management", SmpManualManagementComponentType, SmpManualManagementSupportedRights);
	}
}
