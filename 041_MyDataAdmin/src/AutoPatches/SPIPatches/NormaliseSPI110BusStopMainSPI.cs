using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// BusStop: mainSPI
    /// </summary>
    class NormaliseSPI110BusStopMainSPI : SqlPatch
    {
        /// <summary>
        /// This fixed ID identifies the patch to the patch runner; changing it would let an
        /// already-applied patch be seen as new.
        /// </summary>
        public override Guid ID { get { return new Guid("{CD78DF87-5827-42A6-9365-47A1F23FB43B}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 110 - BusStop: migrate SPI Service Potential Index"; }
        }

        public NormaliseSPI110BusStopMainSPI()
        {
            // Errors are not ignored, so a failure in either table's statements stops the patch
            // instead of being passed over.
            this.IgnoreError = false;

            // Each call migrates one table, so the current table and its archived copy are listed
            // separately and both must stay in step.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "BusStop", "mainSPI", "Pattern");
            // The archived table gets the same column and pattern names as the current one; if the
            // two differed, archived rows would no longer match the live schema.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "BusStop_archived", "mainSPI", "Pattern");
        }
    }
}
