using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// EquipmentRoads: infillSPI
    /// </summary>
    class NormaliseSPI122EquipmentRoadsInfillSPI : SqlPatch
    {
        /// <summary>
        /// This ID marks the patch as applied and must not be changed.
        /// </summary>
        public override Guid ID { get { return new Guid("{EA5E505E-787C-40F5-B35A-8C564D077DED}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 122 - EquipmentRoads: migrate Infill SPI Service Potential Index"; }
        }

        public NormaliseSPI122EquipmentRoadsInfillSPI()
        {
            // A failure in either table stops the patch.
            this.IgnoreError = false;

            // The infill SPI column pairs with infillPattern in both tables.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "EquipmentRoads", "infillSPI", "infillPattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "EquipmentRoads_archived", "infillSPI", "infillPattern");
        }
    }
}
