using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// IntersectionRoads: infillSPI
    /// </summary>
    class NormaliseSPI135IntersectionRoadsInfillSPI : SqlPatch
    {
        /// <summary>
        /// Permanent patch ID.
        /// </summary>
        public override Guid ID { get { return new Guid("{0C223643-D199-4C4D-8CA8-4DF8F430654D}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 135 - IntersectionRoads: migrate Infill SPI Service Potential Index"; }
        }

        public NormaliseSPI135IntersectionRoadsInfillSPI()
        {
            // Errors are raised, so a failed rename is not skipped.
            this.IgnoreError = false;

            // The infill SPI column pairs with infillPattern in both tables.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "IntersectionRoads", "infillSPI", "infillPattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "IntersectionRoads_archived", "infillSPI", "infillPattern");
            // Applies only to the archived table: infillArea becomes infillUnit, so that it
            // matches the current table's unit column name.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("IntersectionRoads_archived", "infillArea", "infillUnit", true, false));
        }
    }
}
