/*
 * Queues the controller SPI conversion for Signals. First it builds softFallCond_temp on the live
 * table from softFallConditionRaw and softFallCondition. Then controllerSPI is converted with
 * controllerPattern in both tables, and the controllerSPIMDCB combo list is topped up.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI068SignalsController : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{7BFFA4C8-5DF2-40AE-B9E3-7919ABA98D7C}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 068 - Signals: Controller SPI Values"; }
        }

        internal NormaliseSPI068SignalsController()
        {
            IgnoreError = false;

            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Signals", "softFallConditionRaw", "softFallCondition", "softFallCond_temp", true);

            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Signals", @"controllerSPI", @"controllerPattern", @"softFallCond_temp");
            // The archived table uses softFallCondition directly, because this patch builds the
            // temp column only on Signals.
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "Signals_archived", @"controllerSPI", @"controllerPattern", @"softFallCondition");

            // Queued last so the combo list is built from the converted controllerSPI values.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Signals", @"controllerSPIMDCB", @"*", @"controllerSPI");
        }
    }
}
