/*
 * Queues one patch for WaterManholes and WaterManholes_archived. Pattern is copied into
 * mainPattern in both tables, mainSPI is migrated using mainPattern and totalCondition, archived
 * mainUnit comes from nodeLength, and the supporting fields move to the main prefix.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI036WaterManholesSPI : SqlPatch
    {
        public NormaliseSPI036WaterManholesSPI()
        {
            IgnoreError = false;
            //====================================================
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterManholes", "Pattern", "mainPattern", true,
                                                                      false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterManholes_archived", "Pattern", "mainPattern",
                                                                      true, false));

            // It must follow both Pattern copies, because it is passed mainPattern, which they
            // fill.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "WaterManholes", "mainSPI", "mainPattern",
                                                            "totalCondition");

            // Archived mainUnit comes from nodeLength here, where most sibling patches use
            // dimensionsQuantity.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterManholes_archived", "nodeLength", "mainUnit",
                                                                      true, false));

            // The empty second argument goes with the main prefix, as in the other
            // single-component patches.
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "WaterManholes", "", "main");
            //====================================================
        }

        public override Guid ID
        {
            get { return new Guid("{7B035E0F-F90C-4103-A1AE-3E805BBDE087}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 036 - Water Manholes SPI"; }
        }
    }
}
