/*
 * Queues one patch for SewerManholes and SewerManholes_archived. Pattern is copied into
 * mainPattern in both tables, and mainSPI is migrated with mainPattern and totalCondition.
 * Archived mainUnit comes from mhLength, and the supporting fields move to the main prefix.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI054SewerManholesSPI : SqlPatch
    {
        public NormaliseSPI054SewerManholesSPI()
        {
            IgnoreError = false;
            //====================================================
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerManholes", "Pattern", "mainPattern", true,
                                                                      false));
            // The archived table gets its own Pattern copy so that the migration sees mainPattern
            // in both tables.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerManholes_archived", "Pattern", "mainPattern",
                                                                      true, false));

            // It must follow the Pattern copies, since it is given mainPattern.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "SewerManholes", "mainSPI", "mainPattern",
                                                            "totalCondition");

            // Archived mainUnit is taken from mhLength, where most sibling patches use
            // dimensionsQuantity.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerManholes_archived", "mhLength", "mainUnit",
                                                                      true, false));

            // The empty second argument goes with the main prefix, as elsewhere in this folder.
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "SewerManholes", "",
                                                                           "main");
            //====================================================
        }

        public override Guid ID
        {
            get { return new Guid("{61174420-7C73-45BC-927D-6027814D523F}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 054 - Sewer Manholes SPI"; }
        }
    }
}
