/*
 * Defines a fixed-GUID patch whose constructor sets IgnoreError to false, then gives its
 * SqlQueryCommand list and the OpenSpaceFurniture table name to the shared API/ACI migration
 * helper.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI086OpenSpaceFurnitureAPIACI : SqlPatch
    {
        public override Guid ID => new Guid("{8929DA38-3742-46D2-B993-26098FCD4AD6}");


        public override string Description =>
            "Service Potential Index Upgrade 086 - OpenSpaceFurniture migrate API/ACI";

        public NormaliseSPI086OpenSpaceFurnitureAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "OpenSpaceFurniture");
        }
    }
}
