/*
 * Queues one patch for WaterPlantAndEquipment and its _archived table. Pattern goes into
 * mainPattern in both tables. mainSPI is migrated against mainPattern and totalCondition. Archived
 * mainUnit is then copied from dimensionsQuantity, and the supporting valuation fields are renamed
 * to the main prefix.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI030WaterPlantAndEquipmentsSPI : SqlPatch
    {
        public NormaliseSPI030WaterPlantAndEquipmentsSPI()
        {
            IgnoreError = false;
            // The second argument is the source column and the third is the target, the order that
            // the literal sources in the other patches make clear.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterPlantAndEquipment", "Pattern", "mainPattern",
                                                                      true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterPlantAndEquipment_archived", "Pattern",
                                                                      "mainPattern", true, false));

            // It must come after the two Pattern copies, since it reads mainPattern, which they
            // populate.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "WaterPlantAndEquipment", "mainSPI",
                                                            "mainPattern", "totalCondition");

            // The unit is filled only on archived rows, from dimensionsQuantity.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterPlantAndEquipment_archived",
                                                                      "dimensionsQuantity", "mainUnit", true, false));
            // The empty second argument goes with the main prefix, as in the other
            // single-component patches.
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "WaterPlantAndEquipment",
                                                                           "", "main");
        }

        public override Guid ID
        {
            get { return new Guid("{29147836-EBFB-4058-B822-D980C1050794}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 030 - Water Plant And Equipment SPI"; }
        }
    }
}
