using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// Creeks: mainSPI
    /// </summary>
    class NormaliseSPI114CreeksMainSPI : SqlPatch
    {
        /// <summary>
        /// This ID is the patch's permanent identity and must not be changed after release.
        /// </summary>
        public override Guid ID { get { return new Guid("{31A806C1-C54A-4509-A7FC-B8C886489DBA}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 114 - Creeks: migrate Main SPI Service Potential Index"; }
        }

        public NormaliseSPI114CreeksMainSPI()
        {
            // Errors are not ignored, so a failed conversion is reported and is not silently
            // skipped.
            this.IgnoreError = false;

            // Both the current table and the archived table take the same SPI and Pattern column
            // pair.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Creeks", "mainSPI", "Pattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Creeks_archived", "mainSPI", "Pattern");
        }
    }
}
