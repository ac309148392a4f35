using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// ICT: miscSPI
    /// </summary>
    class NormaliseSPI132ICTMiscSPI : SqlPatch
    {
        /// <summary>
        /// A unique ID, separate from the other ICT patch's ID.
        /// </summary>
        public override Guid ID { get { return new Guid("{12C09C51-55C9-4A06-90F2-E7908718255E}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 132 - ICT: migrate Misc SPI Service Potential Index"; }
        }

        public NormaliseSPI132ICTMiscSPI()
        {
            // Failures are raised, not skipped.
            this.IgnoreError = false;

            // The misc SPI column pairs with miscPattern in both tables.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "ICT", "miscSPI", "miscPattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "ICT_archived", "miscSPI", "miscPattern");
        }
    }
}
