/*
 * Queues the fence SPI migration for Playgrounds, naming fenceSPI, fencePattern and fenceCond,
 * which is the condition column that patch 112 pairs with fenceCondRaw. The helper appends to the
 * shared SqlQueryCommand list, so its commands come before the unit update added afterwards.
 */
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using System;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI195PlaygroundsFenceSPI : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{924F9EC7-A452-46B8-889B-BEE5A1A653BE}");
            }
        }

        public override string Description
        {
            get
            {
                return "Service Potential Index Upgrade 195 - Playgrounds: migrate fence SPI Service Potential Index";
            }
        }

        public NormaliseSPI195PlaygroundsFenceSPI()
        {
            IgnoreError = false;
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "Playgrounds", "fenceSPI", "fencePattern", "fenceCond");
            // Only Playgrounds_archived gets the fenceLength/fenceUnit update; the live table has
            // no matching command in this patch.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds_archived", "fenceLength", "fenceUnit", true, false));
        }
    }
}
