using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// HousingBuildings: ERCSPI
    /// </summary>
    class NormaliseSPI128HousingBuildingsERCSPI : SqlPatch
    {
        /// <summary>
        /// This ID stays unique and unchanged.
        /// </summary>
        public override Guid ID { get { return new Guid("{DBD0B8CA-B19A-4204-8AFC-6BDABB45C159}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 128 - HousingBuildings: migrate ERC SPI Service Potential Index"; }
        }

        public NormaliseSPI128HousingBuildingsERCSPI()
        {
            // A failure stops the patch, so neither table is left partly converted without notice.
            this.IgnoreError = false;

            // The SPI and pattern columns here use the ERC prefix, and the two must carry the same
            // prefix for the pairing to hold.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "HousingBuildings", "ERCSPI", "ERCPattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "HousingBuildings_archived", "ERCSPI", "ERCPattern");
        }
    }
}
