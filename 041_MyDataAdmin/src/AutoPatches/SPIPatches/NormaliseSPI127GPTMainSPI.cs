using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// GPT: mainSPI
    /// </summary>
    class NormaliseSPI127GPTMainSPI : SqlPatch
    {
        /// <summary>
        /// Fixed patch identity for the runner.
        /// </summary>
        public override Guid ID { get { return new Guid("{2CC6D38D-B6E5-43C5-A75C-8C55C298D3EE}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 127 - GPT: migrate SPI Service Potential Index"; }
        }

        public NormaliseSPI127GPTMainSPI()
        {
            // Errors are not ignored.
            this.IgnoreError = false;

            // The current table and its archived copy are migrated with identical column names.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "GPT", "mainSPI", "Pattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "GPT_archived", "mainSPI", "Pattern");
        }
    }
}
