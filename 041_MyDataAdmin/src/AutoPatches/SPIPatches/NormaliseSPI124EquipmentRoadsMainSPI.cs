using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// EquipmentRoads: mainSPI
    /// </summary>
    class NormaliseSPI124EquipmentRoadsMainSPI : SqlPatch
    {
        /// <summary>
        /// This ID must stay fixed once released.
        /// </summary>
        public override Guid ID { get { return new Guid("{2B25DBF0-834C-4D13-AD5E-94F51CAA9AD8}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 124 - EquipmentRoads: migrate SPI Service Potential Index"; }
        }

        public NormaliseSPI124EquipmentRoadsMainSPI()
        {
            // Failures stop the patch, so a partial conversion is reported.
            this.IgnoreError = false;

            // The main SPI column of this table still pairs with the unprefixed Pattern column,
            // unlike the other SPI columns here, which use prefixed pattern names.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "EquipmentRoads", "mainSPI", "Pattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "EquipmentRoads_archived", "mainSPI", "Pattern");
        }
    }
}
