/*
 * Queues the SPI normalisation for Sewerage and Sewerage_archived. It converts pipeSPI using
 * pipePattern and totalCondition, and gives the archived table pipeUnit from pipeLength. It then
 * copies FAClass and FASubclass into their pipe-prefixed columns in both tables. After each copy
 * it tops up the matching combo list on the live table.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI060SewerageSPI : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{2BF99D14-372A-4825-99AA-AF0E5AC55705}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 060 - Sewerage SPI"; }
        }

        public NormaliseSPI060SewerageSPI()
        {
            IgnoreError = false;

            // The pipe-prefixed SPI and pattern columns are passed straight in, with no earlier
            // Pattern copy like the one in the equipment patches.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "Sewerage", @"pipeSPI", @"pipePattern", @"totalCondition");
            // pipeUnit is filled from pipeLength only in the _archived table.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Sewerage_archived", @"pipeLength", "pipeUnit", true, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Sewerage", @"FAClass", "pipeFAClass", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Sewerage_archived", @"FAClass", "pipeFAClass", true, false));
            // The combo top-up is queued right after both FAClass copies, so it runs once
            // pipeFAClass holds its values. This helper also appends to SqlQueryCommand itself.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Sewerage", @"FAClassMDCB", @"*", @"");

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Sewerage", @"FASubclass", "pipeFASubclass", true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Sewerage_archived", @"FASubclass", "pipeFASubclass", true, false));
            // Same ordering as the FAClass step: both FASubclass copies come first, then the
            // FASubclassMDCB list is topped up.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Sewerage", @"FASubclassMDCB", @"*", @"");
        }
    }
}
