using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// HousingHardSurfaces: mainSPI
    /// </summary>
    class NormaliseSPI129HousingHardSurfacesMainSPI : SqlPatch
    {
        /// <summary>
        /// This ID must remain fixed once applied.
        /// </summary>
        public override Guid ID { get { return new Guid("{335BF439-58F1-4B3F-9E13-B6E007AF8FC8}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 129 - HousingHardSurfaces: migrate Hard Surface SPI Service Potential Index"; }
        }

        public NormaliseSPI129HousingHardSurfacesMainSPI()
        {
            // Errors are raised, so a failed rename stops the patch before the SPI steps run
            // against a missing column.
            this.IgnoreError = false;

            // Pattern is renamed to mainPattern first, because the SPI migration below refers to
            // mainPattern, which would not exist yet in a different order.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("HousingHardSurfaces", "Pattern", "mainPattern", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("HousingHardSurfaces_archived", "Pattern", "mainPattern", true, false));
            // Runs only after both renames above, so that mainPattern is present in both tables.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "HousingHardSurfaces", "mainSPI", "mainPattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "HousingHardSurfaces_archived", "mainSPI", "mainPattern");
            // Only the current table's supporting valuation fields get the main prefix here; an
            // empty old prefix means the fields are unprefixed now.
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(this.SqlQueryCommand, "HousingHardSurfaces", "", "main");
        }
    }
}
