/*
 * Queues the structure SPI conversion for Signals. It first builds structuralCrack_temp on the
 * live table from structuralCrackRaw and structuralCrack. It then converts structureSPI with
 * structurePattern in each table. Last, it tops up the structureSPIMDCB combo list.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI066SignalsStructure : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{8D38790B-D582-49A1-95C7-2CD3258FD270}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 066 - Signals: Structure SPI Values"; }
        }

        internal NormaliseSPI066SignalsStructure()
        {
            IgnoreError = false;

            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Signals", "structuralCrackRaw", "structuralCrack", "structuralCrack_temp", true);

            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Signals", @"structureSPI", @"structurePattern", @"structuralCrack_temp");
            // The _archived table is given structuralCrack directly, since the temp column is
            // built only on Signals.
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Signals_archived", @"structureSPI", @"structurePattern", @"structuralCrack");

            // The combo top-up is queued after both migrations, so it sees the converted
            // structureSPI values.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Signals", @"structureSPIMDCB", @"*", @"structureSPI");
        }
    }
}
