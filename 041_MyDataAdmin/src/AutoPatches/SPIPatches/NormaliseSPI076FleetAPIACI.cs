/*
 * Defines a patch with a fixed GUID that, when constructed, hands its own SqlQueryCommand list and
 * the table name Fleet to the shared API/ACI column migration helper.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI076FleetAPIACI : SqlPatch
    {
        public override Guid ID => new Guid("{A69BFD16-623C-4815-8F62-77D30ECEDA60}");


        public override string Description =>
            "Service Potential Index Upgrade 076 - Fleet migrate API/ACI";

        public NormaliseSPI076FleetAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "Fleet");
        }
    }
}
