using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// Lagoon: mainSPI
    /// </summary>
    class NormaliseSPI138LagoonMainSPI : SqlPatch
    {
        /// <summary>
        /// Fixed patch identity.
        /// </summary>
        public override Guid ID { get { return new Guid("{EA3FCE98-B920-485E-BC4E-3F3211B45EDE}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 138 - Lagoon: migrate Main SPI Service Potential Index"; }
        }

        public NormaliseSPI138LagoonMainSPI()
        {
            // Failures halt the patch.
            this.IgnoreError = false;

            // The same column pair is used for the current and the archived table.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Lagoon", "mainSPI", "Pattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Lagoon_archived", "mainSPI", "Pattern");
        }
    }
}
