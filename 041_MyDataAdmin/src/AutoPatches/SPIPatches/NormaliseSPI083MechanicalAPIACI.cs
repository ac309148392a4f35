/*
 * Defines a patch with a fixed GUID that, once constructed, has handed its own SqlQueryCommand
 * list and the Mechanical table name to the shared API/ACI column migration helper.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI083MechanicalAPIACI : SqlPatch
    {
        public override Guid ID => new Guid("{8B61557D-3D23-41AA-8CD5-716BCD0A580B}");


        public override string Description =>
            "Service Potential Index Upgrade 083 - Mechanical migrate API/ACI";

        public NormaliseSPI083MechanicalAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "Mechanical");
        }
    }
}
