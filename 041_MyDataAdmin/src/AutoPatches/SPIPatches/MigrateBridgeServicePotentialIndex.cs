/*
 * Queues commands for the Bridges table from a SqlPatch constructor by calling
 * PatchHelper.UpdateAndScaleColumnValue_Command five times, once for each of five bridge parts.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class MigrateBridgeServicePotentialIndex : SqlPatch
    {
        public override Guid ID => new Guid("{5353EE57-B6EF-41BA-A774-B5E62ED88457}");

        public override string Description => "Migrate existing Bridge condition scores into new SPI fields.";

        public MigrateBridgeServicePotentialIndex()
        {
            // The helper receives the command collection itself instead of returning a command, so
            // any queuing happens inside it. Each call names a Raw, a Condition and an SPI column
            // for one part.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Bridges", "superStructRaw", "superStructCondition", "superStructureSPI");
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Bridges", "subStructureRaw", "subStructureCondition", "subStructureSPI");
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Bridges", "guardRailRaw", "guardRailCondition", "guardRailSPI");
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Bridges", "surfaceRaw", "surfaceCondition", "surfaceSPI");
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Bridges", "miscRaw", "miscCondition", "miscSPI");
        }
    }
}
