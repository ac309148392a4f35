using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// EquipmentRoads: apronSPI
    /// </summary>
    class NormaliseSPI121EquipmentRoadsApronSPI : SqlPatch
    {
        /// <summary>
        /// This ID is unique to this patch and stays unchanged.
        /// </summary>
        public override Guid ID { get { return new Guid("{5688F55D-34FF-4598-A2EC-502F7B96FF0E}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 121 - EquipmentRoads: migrate Apron SPI Service Potential Index"; }
        }

        public NormaliseSPI121EquipmentRoadsApronSPI()
        {
            // Errors are raised, not swallowed, so a failed step stops the patch.
            this.IgnoreError = false;

            // EquipmentRoads holds several SPI columns; this patch covers only apron, which pairs
            // with apronPattern.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "EquipmentRoads", "apronSPI", "apronPattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "EquipmentRoads_archived", "apronSPI", "apronPattern");
        }
    }
}
