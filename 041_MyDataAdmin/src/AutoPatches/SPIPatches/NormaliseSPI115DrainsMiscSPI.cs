using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// Drains: miscSPI
    /// </summary>
    class NormaliseSPI115DrainsMiscSPI : SqlPatch
    {
        /// <summary>
        /// This ID must be unique among all patches and stay unchanged.
        /// </summary>
        public override Guid ID { get { return new Guid("{D1D897E8-BA12-472C-A647-D82DD04713CC}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 115 - Drains: migrate Misc SPI Service Potential Index"; }
        }

        public NormaliseSPI115DrainsMiscSPI()
        {
            // Failures are raised so that a partial migration is not mistaken for success.
            this.IgnoreError = false;

            // The misc SPI column pairs with miscPattern; other SPI columns of Drains are handled
            // by separate patches.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Drains", "miscSPI", "miscPattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Drains_archived", "miscSPI", "miscPattern");
        }
    }
}
