/*
 * Queues the playground SPI migration for both Playgrounds tables through
 * PatchHelperOneShot.MigrateSPItoDoubleBothTables, naming playgroundSPI, playgroundPattern and
 * overallParkCond. It then adds three PatchHelper updates whose second argument is the literal "1"
 * and whose last flag is true, unlike the column-to-column calls in the other patches.
 */
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using System;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI193PlaygroundsPlaygroundSPI : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{BE224B39-9678-4630-B489-34B72772F35E}");
            }
        }

        public override string Description
        {
            get
            {
                return "Service Potential Index Upgrade 193 - Playgrounds: migrate playground SPI Service Potential Index";
            }
        }

        public NormaliseSPI193PlaygroundsPlaygroundSPI()
        {
            IgnoreError = false;
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "Playgrounds", "playgroundSPI", "playgroundPattern", "overallParkCond");
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds", "1", "dimensionsQuantity", true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds_archived", "1", "dimensionsQuantity", true, true));
            // Only the archived table gets the playgroundUnit update.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Playgrounds_archived", "1", "playgroundUnit", true, true));
        }
    }
}
