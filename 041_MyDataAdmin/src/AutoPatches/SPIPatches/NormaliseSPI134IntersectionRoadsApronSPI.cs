using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// IntersectionRoads: apronSPI
    /// </summary>
    class NormaliseSPI134IntersectionRoadsApronSPI : SqlPatch
    {
        /// <summary>
        /// This ID must stay unique and unchanged.
        /// </summary>
        public override Guid ID { get { return new Guid("{BBAD6404-570F-436E-86E3-33ABAEED103B}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 134 - IntersectionRoads: migrate Apron SPI Service Potential Index"; }
        }

        public NormaliseSPI134IntersectionRoadsApronSPI()
        {
            // A failure in any step, including the archived rename, stops the patch.
            this.IgnoreError = false;

            // The apron SPI column pairs with apronPattern in both tables.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "IntersectionRoads", "apronSPI", "apronPattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "IntersectionRoads_archived", "apronSPI", "apronPattern");
            // Applies only to the archived table: its apronArea column becomes apronUnit, so that
            // it matches the unit column name the current table uses.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("IntersectionRoads_archived", "apronArea", "apronUnit", true, false));
        }
    }
}
