/*
 * Queues one patch for SewerPlantAndEquipment and its _archived table. Pattern is copied into
 * mainPattern in both tables, and mainSPI is migrated against mainPattern and totalCondition.
 * Archived mainUnit is filled from dimensionsQuantity, and the supporting fields are renamed to
 * the main prefix.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI052SewerPlantAndEquipmentSPI : SqlPatch
    {
        public NormaliseSPI052SewerPlantAndEquipmentSPI()
        {
            IgnoreError = false;
            //====================================================
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerPlantAndEquipment", "Pattern", "mainPattern",
                                                                      true, false));
            // The second copy covers the archived table, because each command built here names a
            // single table.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerPlantAndEquipment_archived", "Pattern",
                                                                      "mainPattern", true, false));

            // This relies on mainPattern, which is filled by the two copies above, so the order
            // must stay.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "SewerPlantAndEquipment", "mainSPI",
                                                            "mainPattern", "totalCondition");

            // The unit is filled only on archived rows, from dimensionsQuantity.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerPlantAndEquipment_archived",
                                                                      "dimensionsQuantity", "mainUnit", true, false));
            // The empty second argument is paired with main, as in the other single-component
            // patches.
            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand,
                                                                           "SewerPlantAndEquipment", "", "main");
            //====================================================
        }

        public override Guid ID
        {
            get { return new Guid("{8458E8E3-15FF-4E68-8B0A-FAB6F8A60154}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 052 - Sewer Plant And Equipment SPI"; }
        }
    }
}
