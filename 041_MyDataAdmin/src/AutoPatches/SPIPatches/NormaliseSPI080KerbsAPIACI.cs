/*
 * Defines a patch with a fixed GUID that, when constructed, hands its own SqlQueryCommand list and
 * the table name Kerbs to the shared API/ACI column migration helper.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI080KerbsAPIACI : SqlPatch
    {
        public override Guid ID => new Guid("{203BBBA6-5C0B-4F8A-8988-DD0B79DF2C47}");


        public override string Description =>
            "Service Potential Index Upgrade 080 - Kerbs migrate API/ACI";

        public NormaliseSPI080KerbsAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "Kerbs");
        }
    }
}
