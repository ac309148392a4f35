using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// Conduit: conduitSPI
    /// </summary>
    class NormaliseSPI112ConduitConduitSPI : SqlPatch
    {
        /// <summary>
        /// This ID must never be reused or altered, since it is the patch's identity to the runner.
        /// </summary>
        public override Guid ID { get { return new Guid("{7AED344D-336A-4B0B-AA8D-D0370E571A17}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 112 - Conduit: migrate Conduit SPI Service Potential Index"; }
        }

        public NormaliseSPI112ConduitConduitSPI()
        {
            // Errors are raised, not ignored, so neither table is left partly converted without
            // notice.
            this.IgnoreError = false;

            // The pattern column carries the conduit prefix here rather than the plain Pattern
            // name, and it must match the SPI column it belongs to.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Conduit", "conduitSPI", "conduitPattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Conduit_archived", "conduitSPI", "conduitPattern");
        }
    }
}
