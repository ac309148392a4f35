using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// MarineStructures: miscSPI
    /// </summary>
    class NormaliseSPI140MarineStructuresMiscSPI : SqlPatch
    {
        /// <summary>
        /// A unique ID, distinct from the other MarineStructures patch.
        /// </summary>
        public override Guid ID { get { return new Guid("{0D59A097-9B21-45AD-89FB-566D33E26832}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 140 - MarineStructures: migrate Misc SPI Service Potential Index"; }
        }

        public NormaliseSPI140MarineStructuresMiscSPI()
        {
            // A failure in either table stops the patch.
            this.IgnoreError = false;

            // The misc SPI column pairs with miscPattern; the structure SPI column of this table
            // is handled by a separate patch.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "MarineStructures", "miscSPI", "miscPattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "MarineStructures_archived", "miscSPI", "miscPattern");
        }
    }
}
