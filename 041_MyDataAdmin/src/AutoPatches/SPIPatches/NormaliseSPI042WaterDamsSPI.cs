/*
 * Queues one patch over WaterDams and WaterDams_archived. Pattern is copied to mainPattern in both
 * tables, and the SPI on mainSPI is migrated with mainPattern and totalCondition. Archived
 * mainUnit comes from dimensionsQuantity, and the supporting fields take the main prefix.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI042WaterDamsSPI : SqlPatch
    {
        public NormaliseSPI042WaterDamsSPI()
        {
            IgnoreError = false;
            //====================================================
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterDams", "Pattern", "mainPattern", true,
                                                                      false));
            // This is the archived twin of the copy above. Both must be queued before the
            // migration reads mainPattern.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterDams_archived", "Pattern", "mainPattern",
                                                                      true,
                                                                      false));

            // This is given mainPattern, which is why it follows the two Pattern copies.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "WaterDams", "mainSPI", "mainPattern",
                                                            "totalCondition");

            // The mainUnit copy touches only the archived table.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterDams_archived", "dimensionsQuantity",
                                                                      "mainUnit", true, false));
            // The empty second argument is paired with main, as in the other single-component
            // patches.
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "WaterDams", "", "main");
            //====================================================
        }

        public override Guid ID
        {
            get { return new Guid("{770ABA06-D83F-4065-A85D-76E073BD0CF5}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 040 - Water Dams SPI"; }
        }
    }
}
