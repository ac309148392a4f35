/*
 * Queues one patch for WaterEquipmentAndCivil and its _archived table. Pattern is copied into
 * mainPattern in both tables. mainSPI is migrated with mainPattern and totalCondition, and
 * archived mainUnit is set from dimensionsQuantity. Finally, the supporting valuation fields are
 * renamed to the main prefix.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI040WaterEquipmentAndCivilSPI : SqlPatch
    {
        public NormaliseSPI040WaterEquipmentAndCivilSPI()
        {
            IgnoreError = false;
            //====================================================
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterEquipmentAndCivil", "Pattern", "mainPattern",
                                                                      true, false));
            // The archived table needs its own copy because each command built here names a single
            // table.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterEquipmentAndCivil_archived", "Pattern",
                                                                      "mainPattern", true, false));

            // This is placed after both Pattern copies, since it is given mainPattern, which those
            // copies fill.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "WaterEquipmentAndCivil", "mainSPI",
                                                            "mainPattern", "totalCondition");

            // mainUnit is filled only on the archived table, from dimensionsQuantity.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterEquipmentAndCivil_archived",
                                                                      "dimensionsQuantity", "mainUnit", true, false));
            // An empty string is passed for the second prefix, with main as the third.
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "WaterEquipmentAndCivil",
                                                                           "", "main");
            //====================================================
        }

        public override Guid ID
        {
            get { return new Guid("{665578DE-C367-44A0-8D4A-D65011E3F8DB}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 040 - Water Equipment And Civil SPI"; }
        }
    }
}
