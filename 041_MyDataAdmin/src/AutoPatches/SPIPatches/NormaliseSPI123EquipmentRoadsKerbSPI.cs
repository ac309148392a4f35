using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// EquipmentRoads: kerbSPI
    /// </summary>
    class NormaliseSPI123EquipmentRoadsKerbSPI : SqlPatch
    {
        /// <summary>
        /// Permanent patch ID, distinct from the IDs of the sibling EquipmentRoads patches.
        /// </summary>
        public override Guid ID { get { return new Guid("{419EE54C-29BD-4802-A88E-CCD5DFB3F72B}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 123 - EquipmentRoads: migrate Kerb SPI Service Potential Index"; }
        }

        public NormaliseSPI123EquipmentRoadsKerbSPI()
        {
            // Errors are not ignored.
            this.IgnoreError = false;

            // The kerb SPI column pairs with kerbPattern; the other SPI columns of this table are
            // migrated by separate patches.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "EquipmentRoads", "kerbSPI", "kerbPattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "EquipmentRoads_archived", "kerbSPI", "kerbPattern");
        }
    }
}
