/*
 * Defines a patch with a fixed GUID that, once constructed, has handed its own SqlQueryCommand
 * list and the Leveebanks table name to the shared API/ACI column migration helper.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI082LeveebanksAPIACI : SqlPatch
    {
        public override Guid ID => new Guid("{7E11856B-02DD-4778-B1E0-311FCBB91F03}");


        public override string Description =>
            "Service Potential Index Upgrade 082 - Leveebanks migrate API/ACI";

        public NormaliseSPI082LeveebanksAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "Leveebanks");
        }
    }
}
