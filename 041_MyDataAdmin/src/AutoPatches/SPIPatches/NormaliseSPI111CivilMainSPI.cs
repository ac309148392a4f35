using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// Civil: mainSPI
    /// </summary>
    class NormaliseSPI111CivilMainSPI : SqlPatch
    {
        /// <summary>
        /// This ID must stay unchanged once shipped, because it is what marks the patch as already
        /// applied.
        /// </summary>
        public override Guid ID { get { return new Guid("{37C2803E-2D18-4588-AF15-2374606671E3}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 111 - Civil: migrate Main SPI Service Potential Index"; }
        }

        public NormaliseSPI111CivilMainSPI()
        {
            // Errors stop the patch rather than being skipped, so a half-converted table shows up
            // at once.
            this.IgnoreError = false;

            // The current table and its archived copy are migrated with the same column and
            // pattern names so that both keep one shape.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Civil", "mainSPI", "Pattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Civil_archived", "mainSPI", "Pattern");
        }
    }
}
