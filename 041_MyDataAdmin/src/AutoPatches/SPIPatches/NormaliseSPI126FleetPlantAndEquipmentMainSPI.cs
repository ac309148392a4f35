using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// FleetPlantAndEquipment: mainSPI
    /// </summary>
    class NormaliseSPI126FleetPlantAndEquipmentMainSPI : SqlPatch
    {
        /// <summary>
        /// This ID must not be edited after the patch has run anywhere.
        /// </summary>
        public override Guid ID { get { return new Guid("{5AFADCBB-89B4-4198-B8D9-28EBD4F6C986}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 126 - FleetPlantAndEquipment: migrate Main SPI Service Potential Index"; }
        }

        public NormaliseSPI126FleetPlantAndEquipmentMainSPI()
        {
            // A failure in either table halts the patch.
            this.IgnoreError = false;

            // The main SPI column pairs with the plain Pattern column in both the current and the
            // archived table.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "FleetPlantAndEquipment", "mainSPI", "Pattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "FleetPlantAndEquipment_archived", "mainSPI", "Pattern");
        }
    }
}
