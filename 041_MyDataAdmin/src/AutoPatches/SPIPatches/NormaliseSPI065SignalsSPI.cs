/*
 * Queues the main SPI normalisation for Signals and Signals_archived. Pattern goes into
 * mainPattern, and mainSPI is converted using mainPattern and totalCondition. Unlike the equipment
 * patches, quantity and unit are not copied from another column. Instead they are set to the
 * constant 1, and then the supporting valuation fields move to the "main" prefix.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI065SignalsSPI : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{CEED3C93-3367-4EB3-8592-A862765A0074}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 065 - Signals SPI"; }
        }

        public NormaliseSPI065SignalsSPI()
        {
            IgnoreError = false;

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signals", @"Pattern", "mainPattern", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signals_archived", @"Pattern", "mainPattern", true, false));

            // This is queued after both mainPattern copies because it reads mainPattern.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "Signals", @"mainSPI", "mainPattern", "totalCondition");
            // Here "1" is passed with the final flag true, unlike the column copies above, which
            // pass false. dimensionsQuantity becomes 1 in both tables.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signals", @"1", "dimensionsQuantity", true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signals_archived", @"1", "dimensionsQuantity", true, true));
            // Only the _archived table also gets mainUnit set to 1.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signals_archived", @"1", "mainUnit", true, true));

            PatchHelperOneShot.MigrateSupportingValuationFieldsToNewPrefix(SqlQueryCommand, "Signals", "", "main");
        }
    }
}
