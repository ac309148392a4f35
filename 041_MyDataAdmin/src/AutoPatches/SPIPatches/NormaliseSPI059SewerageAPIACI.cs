/*
 * Queues the API/ACI column migration for the Sewerage table through the shared one-shot helper.
 * Constructing the patch is enough to build its commands.
 */
using System;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Components.Patch.SqlPatch resolves through the enclosing MyData namespace, so no using
    /// directive is needed.
    /// </summary>
    class NormaliseSPI059SewerageAPIACI : Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{31AEA6EA-4097-42B2-AF40-A5059A4A75FD}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 055 - Sewerage migrate API/ACI"; }
        }

        public NormaliseSPI059SewerageAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "Sewerage");
        }
    }
}
