/*
 * Defines a patch with a fixed GUID that, once constructed, has handed its own SqlQueryCommand
 * list and the OpenDrains table name to the shared API/ACI column migration helper.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI085OpenDrainsAPIACI : SqlPatch
    {
        public override Guid ID => new Guid("{7874DA47-9C99-4440-BACD-F0759D3D1B2D}");


        public override string Description =>
            "Service Potential Index Upgrade 085 - OpenDrains migrate API/ACI";

        public NormaliseSPI085OpenDrainsAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "OpenDrains");
        }
    }
}
