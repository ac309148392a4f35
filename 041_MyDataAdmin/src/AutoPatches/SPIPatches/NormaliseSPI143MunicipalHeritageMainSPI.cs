using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// MunicipalHeritage: mainSPI
    /// </summary>
    class NormaliseSPI143MunicipalHeritageMainSPI : SqlPatch
    {
        /// <summary>
        /// This ID must not change after release.
        /// </summary>
        public override Guid ID { get { return new Guid("{1ABE77E8-A47A-4D9A-8281-778C518DEF95}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 143 - MunicipalHeritage: migrate Main SPI Service Potential Index"; }
        }

        public NormaliseSPI143MunicipalHeritageMainSPI()
        {
            // Errors are raised, so a failed rename stops the patch before the steps that depend
            // on it.
            this.IgnoreError = false;

            // Pattern is renamed to mainPattern before the SPI migration, which refers to the new
            // name.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("MunicipalHeritage", "Pattern", "mainPattern", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("MunicipalHeritage_archived", "Pattern", "mainPattern", true, false));
            // Must run after both renames above, or mainPattern would not yet exist in either
            // table.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "MunicipalHeritage", "mainSPI", "mainPattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "MunicipalHeritage_archived", "mainSPI", "mainPattern");
            // Only the archived table's dimensionsQuantity is renamed, to mainUnit.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("MunicipalHeritage_archived", "dimensionsQuantity", "mainUnit", true, false));
            // The current table's unprefixed supporting valuation fields get the main prefix; the
            // empty string is the old prefix.
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(this.SqlQueryCommand, "MunicipalHeritage", "", "main");
        }
    }
}
