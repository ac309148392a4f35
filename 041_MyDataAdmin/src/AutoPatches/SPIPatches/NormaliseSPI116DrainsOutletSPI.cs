using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// Drains: outletSPI
    /// </summary>
    class NormaliseSPI116DrainsOutletSPI : SqlPatch
    {
        /// <summary>
        /// Fixed ID used by the runner to decide whether this patch has already run.
        /// </summary>
        public override Guid ID { get { return new Guid("{6172CDAB-54AF-41EB-8B4B-040C90862F0E}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 116 - Drains: migrate Outlet SPI Service Potential Index"; }
        }

        public NormaliseSPI116DrainsOutletSPI()
        {
            // Errors stop the patch, so the archived table is not left different from the current
            // one without notice.
            this.IgnoreError = false;

            // The outlet SPI column pairs with outletPattern, in the current table and the
            // archived table alike.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Drains", "outletSPI", "outletPattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Drains_archived", "outletSPI", "outletPattern");
        }
    }
}
