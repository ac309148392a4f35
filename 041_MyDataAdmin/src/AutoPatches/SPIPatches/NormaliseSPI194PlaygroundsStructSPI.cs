/*
 * Queues the structure SPI migration for Playgrounds, naming structSPI, structPattern and
 * structTotalCondition, which is the condition column that patch 112 pairs with structTotalRaw.
 * The helper receives the shared SqlQueryCommand list, so its commands come before the one added
 * on the next line.
 */
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using System;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI194PlaygroundsStructSPI : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{2A8D199F-D2B6-4C73-9A84-DFDAB867BF3C}");
            }
        }

        public override string Description
        {
            get
            {
                return "Service Potential Index Upgrade 194 - Playgrounds: migrate structure SPI Service Potential Index";
            }
        }

        public NormaliseSPI194PlaygroundsStructSPI()
        {
            IgnoreError = false;
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "Playgrounds", "structSPI", "structPattern", "structTotalCondition");
            // Only Playgrounds_archived gets the shadeQty/structUnit update; the live table has no
            // matching command in this patch.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds_archived", "shadeQty", "structUnit", true, false));
        }
    }
}
