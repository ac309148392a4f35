using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// ICT: mainSPI
    /// </summary>
    class NormaliseSPI131ICTMainSPI : SqlPatch
    {
        /// <summary>
        /// This ID must not change after release.
        /// </summary>
        public override Guid ID { get { return new Guid("{94893CFB-A61C-47F9-A138-3C2EBAD4D620}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 131 - ICT: migrate Main SPI Service Potential Index"; }
        }

        public NormaliseSPI131ICTMainSPI()
        {
            // Errors stop the patch.
            this.IgnoreError = false;

            // ICT already uses mainPattern, so no rename step is needed before the migration.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "ICT", "mainSPI", "mainPattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "ICT_archived", "mainSPI", "mainPattern");
        }
    }
}
