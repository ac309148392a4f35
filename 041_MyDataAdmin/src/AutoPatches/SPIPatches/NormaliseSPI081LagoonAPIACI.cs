/*
 * Defines a patch with a fixed GUID that, once constructed, has handed its own SqlQueryCommand
 * list and the Lagoon table name to the shared API/ACI column migration helper.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI081LagoonAPIACI : SqlPatch
    {
        public override Guid ID => new Guid("{00BD6AA8-FB91-49B4-BA86-85B5AE75C4A4}");


        public override string Description =>
            "Service Potential Index Upgrade 081 - Lagoon migrate API/ACI";

        public NormaliseSPI081LagoonAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "Lagoon");
        }
    }
}
