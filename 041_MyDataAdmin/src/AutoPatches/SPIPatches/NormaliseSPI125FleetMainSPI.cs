using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// Fleet: mainSPI
    /// </summary>
    class NormaliseSPI125FleetMainSPI : SqlPatch
    {
        /// <summary>
        /// Unique, unchanging ID by which the runner tracks this patch.
        /// </summary>
        public override Guid ID { get { return new Guid("{95ED1964-5FF3-4AE5-B0BA-AEBABAB6A2B5}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 125 - Fleet: migrate Main SPI Service Potential Index"; }
        }

        public NormaliseSPI125FleetMainSPI()
        {
            // Errors are raised rather than ignored.
            this.IgnoreError = false;

            // The same column pair is applied to the current table and the archived table.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Fleet", "mainSPI", "Pattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Fleet_archived", "mainSPI", "Pattern");
        }
    }
}
