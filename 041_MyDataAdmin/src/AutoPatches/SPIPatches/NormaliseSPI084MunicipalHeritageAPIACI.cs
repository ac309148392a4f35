/*
 * Defines a fixed-GUID patch whose constructor sets IgnoreError to false and then passes its
 * command list and the MunicipalHeritage table name to the shared API/ACI migration helper.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI084MunicipalHeritageAPIACI : SqlPatch
    {
        public override Guid ID => new Guid("{77EA71FB-CEB5-42D7-B3E9-9E28A445513B}");


        public override string Description =>
            "Service Potential Index Upgrade 084 - MunicipalHeritage migrate API/ACI";

        public NormaliseSPI084MunicipalHeritageAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "MunicipalHeritage");
        }
    }
}
