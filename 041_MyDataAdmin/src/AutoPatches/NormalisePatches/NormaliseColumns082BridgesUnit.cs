/*
 * Adds two generated commands for Bridges_archived only, pairing columns whose old and new names
 * share no common prefix.
 */
using System;
using MyData.Components.Patch;
using MyData.Util;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns082BridgesUnit : SqlPatch
    {
        public override Guid ID { get { return new Guid("{D1AF5F00-1912-4246-8F06-6A92FA82036A}"); } }
        public override string Description { get { return "Normalise Columns 82 - Bridges: Normalise Unit calculations"; } }
        public NormaliseColumns082BridgesUnit()
        {
            this.IgnoreError = false;
            // totalBridgeArea pairs with superStrUnit, and next bridgeArea with surfaceUnit; the
            // Bridges table itself gets no command here.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "totalBridgeArea", "superStrUnit", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "bridgeArea", "surfaceUnit", true, false));
        }
    }
}
