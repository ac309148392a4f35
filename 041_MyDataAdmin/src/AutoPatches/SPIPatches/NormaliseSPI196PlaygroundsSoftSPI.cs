/*
 * Queues the softfall SPI migration for Playgrounds, naming softSPI, softPattern and
 * softfallSurfaceCondition, which is the condition column that patch 112 pairs with
 * softfallSurfaceRaw. The helper appends to the shared SqlQueryCommand list, so its commands come
 * before the unit update added afterwards.
 */
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using System;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI196PlaygroundsSoftSPI : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{D3BF8482-B955-46A8-A0DF-416AA243B51A}");
            }
        }

        public override string Description
        {
            get
            {
                return "Service Potential Index Upgrade 196 - Playgrounds: migrate softfall SPI Service Potential Index";
            }
        }

        public NormaliseSPI196PlaygroundsSoftSPI()
        {
            IgnoreError = false;
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "Playgrounds", "softSPI", "softPattern", "softfallSurfaceCondition");
            // Only Playgrounds_archived gets the softfallVolume/softUnit update; the live table
            // has no matching command in this patch.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds_archived", "softfallVolume", "softUnit", true, false));
        }
    }
}
