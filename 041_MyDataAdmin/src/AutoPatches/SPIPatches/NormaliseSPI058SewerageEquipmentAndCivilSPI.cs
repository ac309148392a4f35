/*
 * Queues the SPI normalisation for SewerageEquipmentAndCivil and its _archived copy. Commands are
 * added in the order they must run. First Pattern values go into mainPattern. Then the SPI values
 * are converted using mainPattern and totalCondition. After that, the archived table gets mainUnit
 * from dimensionsQuantity. Last, the supporting valuation fields move to the "main" prefix.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI058SewerageEquipmentAndCivilSPI : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{F4BFF798-5CCE-4868-B211-E087F88DFCE8}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 058 - Sewerage Equipment and Civil SPI"; }
        }

        public NormaliseSPI058SewerageEquipmentAndCivilSPI()
        {
            IgnoreError = false;

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageEquipmentAndCivil", @"Pattern", "mainPattern", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageEquipmentAndCivil_archived", @"Pattern", "mainPattern", true, false));

            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "SewerageEquipmentAndCivil", @"mainSPI", "mainPattern", "totalCondition");
            // Only the _archived table gets mainUnit from dimensionsQuantity here.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageEquipmentAndCivil_archived", @"dimensionsQuantity", "mainUnit", true, false));

            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "SewerageEquipmentAndCivil", "", "main");
        }
    }
}
