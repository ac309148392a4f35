using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// EquipmentAndFurniture: mainSPI
    /// </summary>
    class NormaliseSPI119EquipmentAndFurnitureMainSPI : SqlPatch
    {
        /// <summary>
        /// This ID must not change once the patch has been applied anywhere.
        /// </summary>
        public override Guid ID { get { return new Guid("{E83CB9DF-DDBC-4179-919D-F4B7D18D53A5}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 119 - EquipmentAndFurniture: migrate Main SPI Service Potential Index"; }
        }

        public NormaliseSPI119EquipmentAndFurnitureMainSPI()
        {
            // Errors are not ignored, so any failure in either table halts the patch.
            this.IgnoreError = false;

            // The main SPI column pairs with the plain Pattern column here, because this table has
            // no main prefix on its pattern column.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "EquipmentAndFurniture", "mainSPI", "Pattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "EquipmentAndFurniture_archived", "mainSPI", "Pattern");
        }
    }
}
