using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// EquipmentAndPlant: mainSPI
    /// </summary>
    class NormaliseSPI120EquipmentAndPlantMainSPI : SqlPatch
    {
        /// <summary>
        /// Fixed and unique ID under which the runner records this patch.
        /// </summary>
        public override Guid ID { get { return new Guid("{18387D5A-CB70-4072-8E4C-ADEB20F28373}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 120 - EquipmentAndPlant: migrate Main SPI Service Potential Index"; }
        }

        public NormaliseSPI120EquipmentAndPlantMainSPI()
        {
            // Failures are raised so that a table is not left half migrated without notice.
            this.IgnoreError = false;

            // The current table and the archived table are migrated with the same column pair so
            // that they keep matching shapes.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "EquipmentAndPlant", "mainSPI", "Pattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "EquipmentAndPlant_archived", "mainSPI", "Pattern");
        }
    }
}
