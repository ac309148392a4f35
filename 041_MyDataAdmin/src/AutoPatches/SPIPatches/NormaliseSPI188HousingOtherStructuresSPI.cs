using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Normalise the Housing Other Structures fields
    /// </summary>
    internal class NormaliseSPI188HousingOtherStructuresSPI : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("C07E7A29-1730-4328-B3DF-DF12C5B1BC94"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 188 - Buildings Plant And Equipment SPI"; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NormaliseSPI188HousingOtherStructuresSPI"/> class.
        /// </summary>
        public NormaliseSPI188HousingOtherStructuresSPI()
        {
            IgnoreError = false;

            //copy URR to temp ERC URR
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("HousingOtherStructures", "mainURR", "mainERCURR", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("HousingOtherStructures_archived", "mainURR", "mainERCURR", true, false));

            //copy Pattern to main Pattern - to be migrated to SPI 
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("HousingOtherStructures", "Pattern", "mainPattern", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("HousingOtherStructures_archived", "Pattern", "mainPattern", true, false));
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "HousingOtherStructures", "mainSPI", "mainPattern");
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "HousingOtherStructures_archived", "mainSPI", "mainPattern");

            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "HousingOtherStructures", "", "main");
        }
    }
}
