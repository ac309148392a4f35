/*
 * Queues the cable pit SPI conversion for Signals. The live table goes through
 * structuralFiss_temp, built from structuralFissRaw and structuralFiss. The archived table uses
 * structuralFiss. After both conversions the cablePitSPIMDCB combo list is topped up.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI069SignalsCablePit : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{7A386C66-7518-4C64-B2ED-A79CE76CE13B}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 066 - Signals: CablePit SPI Values"; }
        }

        internal NormaliseSPI069SignalsCablePit()
        {
            IgnoreError = false;

            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Signals", "structuralFissRaw", "structuralFiss", "structuralFiss_temp", true);

            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Signals", @"cablePitSPI", @"cablePitPattern", @"structuralFiss_temp");
            // The _archived table is passed structuralFiss, since no temp column is built for it
            // in this patch.
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Signals_archived", @"cablePitSPI", @"cablePitPattern", @"structuralFiss");

            // This runs after both conversions, so the combo items come from the converted
            // cablePitSPI values.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Signals", @"cablePitSPIMDCB", @"*", @"cablePitSPI");
        }
    }
}
