using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// Drains: pipeSPI
    /// </summary>
    class NormaliseSPI117DrainsPipeSPI : SqlPatch
    {
        /// <summary>
        /// This ID must stay constant and distinct from every other patch ID.
        /// </summary>
        public override Guid ID { get { return new Guid("{578D3AF8-3275-4407-B411-2668B2E19657}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 117 - Drains: migrate Pipe SPI Service Potential Index"; }
        }

        public NormaliseSPI117DrainsPipeSPI()
        {
            // Errors are raised rather than ignored.
            this.IgnoreError = false;

            // The pipe SPI column pairs with pipePattern; the archived table must use the same
            // names as the current one.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Drains", "pipeSPI", "pipePattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Drains_archived", "pipeSPI", "pipePattern");
        }
    }
}
