using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// HousingLandscaping: mainSPI
    /// </summary>
    class NormaliseSPI130HousingLandscapingMainSPI : SqlPatch
    {
        /// <summary>
        /// Permanent and unique patch ID.
        /// </summary>
        public override Guid ID { get { return new Guid("{434D145D-1D5B-4274-8E3A-341E6D79A8B7}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 130 - HousingLandscaping: migrate SPI Service Potential Index"; }
        }

        public NormaliseSPI130HousingLandscapingMainSPI()
        {
            // Failures are not ignored.
            this.IgnoreError = false;

            // This table's SPI column pairs with the unprefixed Pattern column; no rename is done
            // here.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "HousingLandscaping", "mainSPI", "Pattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "HousingLandscaping_archived", "mainSPI", "Pattern");
        }
    }
}
