/*
 * Queues the lantern SPI conversion for Signals. The live table is given cracking_temp, built from
 * crackingRaw and cracking. The archived table uses cracking as it stands. After both conversions
 * the lanternSPIMDCB combo list is topped up.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI067SignalsLantern : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{D4A2E303-6A2D-41DD-8C87-4E4B7A2F8E0B}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 067 - Signals: Lantern SPI Values"; }
        }

        internal NormaliseSPI067SignalsLantern()
        {
            IgnoreError = false;

            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Signals", "crackingRaw", "cracking", "cracking_temp", true);
            
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Signals", @"lanternSPI", @"lanternPattern", @"cracking_temp");
            // Signals_archived has no temp column built in this patch, so it is passed the plain
            // cracking column.
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Signals_archived", @"lanternSPI", @"lanternPattern", @"cracking");

            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Signals", @"lanternSPIMDCB", @"*", @"lanternSPI");
        }
    }
}
