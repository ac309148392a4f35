using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// Leveebanks: mainSPI
    /// </summary>
    class NormaliseSPI139LeveebanksMainSPI : SqlPatch
    {
        /// <summary>
        /// This ID must stay unique and unchanged after release.
        /// </summary>
        public override Guid ID { get { return new Guid("{7BE51926-131C-436F-AC8F-7257716B9708}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 139 - Leveebanks: migrate Main SPI Service Potential Index"; }
        }

        public NormaliseSPI139LeveebanksMainSPI()
        {
            // Errors are raised rather than ignored.
            this.IgnoreError = false;

            // The current table and its archived copy are migrated with identical names.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Leveebanks", "mainSPI", "Pattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Leveebanks_archived", "mainSPI", "Pattern");
        }
    }
}
