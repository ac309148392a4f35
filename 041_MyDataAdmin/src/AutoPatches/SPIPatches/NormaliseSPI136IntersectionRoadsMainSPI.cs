using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// IntersectionRoads: mainSPI
    /// </summary>
    class NormaliseSPI136IntersectionRoadsMainSPI : SqlPatch
    {
        /// <summary>
        /// This ID must stay fixed once the patch has been applied.
        /// </summary>
        public override Guid ID { get { return new Guid("{39EB450F-0712-4BF3-A5AF-10892561C109}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 136 - IntersectionRoads: migrate SPI Service Potential Index"; }
        }

        public NormaliseSPI136IntersectionRoadsMainSPI()
        {
            // Failures stop the patch, so later steps never run against columns that were not
            // renamed.
            this.IgnoreError = false;

            // Pattern must be renamed to mainPattern before the SPI migration below, because the
            // migration refers to the new name.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("IntersectionRoads", "Pattern", "mainPattern", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("IntersectionRoads_archived", "Pattern", "mainPattern", true, false));
            // Depends on both renames above having run, in the current table and in the archived
            // table.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "IntersectionRoads", "mainSPI", "mainPattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "IntersectionRoads_archived", "mainSPI", "mainPattern");
            // Only the archived table's dimensionsQuantity column is renamed here, to mainUnit.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("IntersectionRoads_archived", "dimensionsQuantity", "mainUnit", true, false));
            // Gives the current table's supporting valuation fields the main prefix; an empty old
            // prefix means they carry no prefix now.
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(this.SqlQueryCommand, "IntersectionRoads", "", "main");
        }
    }
}
