using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// Conduit: miscSPI
    /// </summary>
    class NormaliseSPI113ConduitMiscSPI : SqlPatch
    {
        /// <summary>
        /// This ID stays fixed, and every patch needs a distinct ID of its own.
        /// </summary>
        public override Guid ID { get { return new Guid("{B4966AD7-E60A-4A5A-B7E4-A2779A682999}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 113 - Conduit: migrate Misc SPI Service Potential Index"; }
        }

        public NormaliseSPI113ConduitMiscSPI()
        {
            // A failure in either the current or the archived table stops the patch.
            this.IgnoreError = false;

            // A table can hold several SPI columns, and each one is paired with its own prefixed
            // pattern column; here misc goes with miscPattern.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Conduit", "miscSPI", "miscPattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Conduit_archived", "miscSPI", "miscPattern");
        }
    }
}
