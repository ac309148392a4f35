/*
 * Declares one shared AccessControlDescriptor for each area of strategic maintenance planning.
 * Each pairs a key with a readable name, the StrategicMaintenancePlanning component type and an
 * access right.
 */
using MyData.Components.Security;

namespace MyData.Components.ApplicationCustomization
{
    /// <summary>
    /// The parts of strategic maintenance planning that permissions are granted on (under the
    /// access type "StrategicMaintenancePlanning").
    /// </summary>
    public static class ApplicationIdentities
    {
        /// <summary>
        /// The fields are static readonly, so each descriptor is made once and the same instance is
        /// shared by every user of the class.
        /// </summary>
        public static readonly AccessControlDescriptor CustomerRequestDescriptor =
            new AccessControlDescriptor("CustomerRequest", "Customer Request", ComponentType.StrategicMaintenancePlanning, AccessRight.Full);

        public static readonly AccessControlDescriptor InspectionDescriptor =
            new AccessControlDescriptor("Inspection", "Inspection", ComponentType.StrategicMaintenancePlanning, AccessRight.Full);

        public static readonly AccessControlDescriptor WorkTicketDescriptor =
            new AccessControlDescriptor("WorkTicket", "Work Ticket", ComponentType.StrategicMaintenancePlanning, AccessRight.Full);

        /// <summary>
        /// Call Center is the only one given Read and layout customisation the only one given
        /// Write; the rest are given Full.
        /// </summary>
        public static readonly AccessControlDescriptor CallCenterDescriptor =
            new AccessControlDescriptor("CallCenter", "Call Center", ComponentType.StrategicMaintenancePlanning, AccessRight.Read);

        public static readonly AccessControlDescriptor ProgrammedMaintenanceDescriptor =
            new AccessControlDescriptor("ProgrammedMaintenance", "Programmed Maintenance", ComponentType.StrategicMaintenancePlanning, AccessRight.Full);

        public static readonly AccessControlDescriptor SMPLayoutControlCustomizationDescriptor =
            new AccessControlDescriptor("SMPLayoutControlCustomization", "Layout Customisation", ComponentType.StrategicMaintenancePlanning, AccessRight.Write);
    }
}
