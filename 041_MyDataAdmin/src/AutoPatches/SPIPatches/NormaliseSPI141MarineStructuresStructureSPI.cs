using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// MarineStructures: structureSPI
    /// </summary>
    class NormaliseSPI141MarineStructuresStructureSPI : SqlPatch
    {
        /// <summary>
        /// This ID must remain constant.
        /// </summary>
        public override Guid ID { get { return new Guid("{2B538522-71D5-4967-9950-24BD052AC2D7}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 141 - MarineStructures: migrate Structure SPI Service Potential Index"; }
        }

        public NormaliseSPI141MarineStructuresStructureSPI()
        {
            // Errors are not ignored.
            this.IgnoreError = false;

            // The structure SPI column pairs with structurePattern in both the current and the
            // archived table.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "MarineStructures", "structureSPI", "structurePattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "MarineStructures_archived", "structureSPI", "structurePattern");
        }
    }
}
