using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// ElectricalComponants: mainSPI
    /// </summary>
    class NormaliseSPI118ElectricalComponantsMainSPI : SqlPatch
    {
        /// <summary>
        /// Permanent patch identity; editing it would make the runner treat this as a new patch.
        /// </summary>
        public override Guid ID { get { return new Guid("{630BB146-B003-469F-BBD9-1AC2396B7329}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 118 - ElectricalComponants: migrate Main SPI Service Potential Index"; }
        }

        public NormaliseSPI118ElectricalComponantsMainSPI()
        {
            // A failure stops the patch rather than being skipped, so problems surface straight
            // away.
            this.IgnoreError = false;

            // The table name is spelled as it is in the schema and must match it exactly, since it
            // is passed through as given.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "ElectricalComponants", "mainSPI", "Pattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "ElectricalComponants_archived", "mainSPI", "Pattern");
        }
    }
}
